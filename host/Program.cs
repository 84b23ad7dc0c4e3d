using DralaVan.Host;
using DralaVan.MAUI;

// The device for the app: starts it as Android would, then reads touch from standard input.
var phone = Phone.Start(MauiProgram.CreateMauiApp);
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    var answer = phone.Run(line);
    if (answer.Length > 0)
        Console.WriteLine(answer);
}
