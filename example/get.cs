/*
 * Prints whatever SendUrlTo returns for the first command-line argument.
 */
#:project ../src/HttpDLL.csproj
System.Console.WriteLine(new HttpDLL.HttpSend().SendUrlTo(args[0]));
