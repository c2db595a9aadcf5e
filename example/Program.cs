using System;
using System.Resources;
using SwitchCheatCodeManager.Properties;

// Prints the English and Chinese texts of each key given on the command line.
foreach (string key in args)
{
    Console.WriteLine(key);
    Print("en", Resources.ResourceManager, key);
    Print("zh", Resources_zhcn.ResourceManager, key);
}

static void Print(string language, ResourceManager manager, string key)
{
    string text = manager.GetString(key);
    Console.WriteLine(text == null ? $"  {language}: (no text for this key)" : $"  {language}: {text}");
}
