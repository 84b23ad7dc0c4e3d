using DralaVan.Host;
using DralaVan.MAUI;

// The device for the app: starts it as Android would, then reads touch from standard input.
// Its preferences are kept beside the app's database (local application data, made if missing, as a
// phone has it), as a phone keeps both.
var phone = Phone.Start(MauiProgram.CreateMauiApp, preferencesFile: Path.Combine(
    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "DralaVan.preferences.json"));
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    var answer = phone.Run(line);
    if (answer.Length > 0)
        Console.WriteLine(answer);
}
