/*
 * Checks the English and Chinese resource classes by reflection: it lists each public static
 * string property by name and compares that list with the entries of the manager's
 * invariant-culture resource set. A property without an entry, or an entry without a property,
 * fails the test. Each property must also return non-empty text. Fixed counts and sample texts pin
 * the contents, and Chinese texts must use the same numbered placeholders as the English text of
 * each shared key.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using SwitchCheatCodeManager.Properties;
using Xunit;

public class ResourcesTests
{
    /// <summary>
    /// Sorted so that it can be compared element by element with EntryNames.
    /// </summary>
    static string[] Keys(Type type) =>
        type.GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string)).Select(p => p.Name).OrderBy(n => n).ToArray();

    static string[] EntryNames(ResourceManager manager) =>
        manager.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<System.Collections.DictionaryEntry>()
            .Select(e => (string)e.Key).OrderBy(n => n).ToArray();

    static void EveryPropertyReturnsText(Type type, ResourceManager manager)
    {
        foreach (string key in Keys(type))
            Assert.False(string.IsNullOrEmpty((string)type.GetProperty(key).GetValue(null)), key);
        // Both lists are sorted with the same comparer, so equal name sets give equal arrays.
        Assert.Equal(Keys(type), EntryNames(manager));
    }

    [Fact]
    public void EnglishPropertiesReturnTheirDocumentedTexts()
    {
        Assert.Equal(145, Keys(typeof(Resources)).Length);
        EveryPropertyReturnsText(typeof(Resources), Resources.ResourceManager);
        Assert.Equal("Tool information", Resources.ABOUT_FORM_TITLE);
        Assert.Equal("menuStrip", Resources.MenuStrip);
        Assert.Equal("File exists for current game's change log. Would you like to replace or update the current build version and ids?",
            Resources.DEFAULT_CONFIRM_MESSAGE_CREATE_NEW_VERSION_FILE);
        Assert.Equal("A cheat file already exists with the name 'main'.\nWould you like to replace the existing file?",
            string.Format(Resources.DEFAULT_INSERT_NEW_CHEAT_FILE_EXISTS_MESSAGE, "main"));
        // The two arguments fill {0} and {1} in order.
        Assert.Equal("3/10 cheats loaded", string.Format(Resources.DEFAULT_NUMBER_OF_CHEATS_LOADED_LABEL, 3, 10));
    }

    [Fact]
    public void KeyInAnotherLetterCaseHasNoText()
    {
        // GetString matches names case-sensitively unless IgnoreCase is set, so these lookups
        // return null.
        Assert.Null(Resources.ResourceManager.GetString("abOUT_form_title"));
        Assert.Null(Resources.ResourceManager.GetString("menustrip"));
    }

    [Fact]
    public void ChinesePropertiesReturnTheirTranslations()
    {
        Assert.Equal(143, Keys(typeof(Resources_zhcn)).Length);
        EveryPropertyReturnsText(typeof(Resources_zhcn), Resources_zhcn.ResourceManager);
        Assert.Equal("取消", Resources_zhcn.DIALOGUE_BUTTON_TEXT_CANCEL);
    }

    [Fact]
    public void ChineseTextsKeepTheEnglishPlaceholders()
    {
        // Keys present in only one language are skipped.
        foreach (string key in Keys(typeof(Resources_zhcn)).Intersect(Keys(typeof(Resources))))
        {
            // Distinct sorted tokens: "{1}/{0}" and "{0} {1} {0}" both give "{0} {1}", so order
            // and repeats may differ between languages.
            string Placeholders(ResourceManager manager) =>
                string.Join(" ", Regex.Matches(manager.GetString(key), @"\{\d+\}").Select(m => m.Value).Distinct().OrderBy(p => p));
            Assert.True(Placeholders(Resources.ResourceManager) == Placeholders(Resources_zhcn.ResourceManager), key);
        }
    }
}
