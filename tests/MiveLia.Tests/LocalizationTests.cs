/*
 * xUnit tests for localization lookups. Localization.GetString looks the code up in a table of the
 * calling assembly, or of the assembly given, and falls back to the given default or else to the
 * code itself. SetControlsText sets the text of every control, nested ones included, whose Name is
 * a code in the table. SmartBrowserMui and TranslateExtension follow the same pattern with their
 * own tables, postfix and upper-case options.
 */
using System.Reflection;
using System.Windows.Forms;
using Ac.Mui;
using Xunit;

namespace MiveLia.Tests
{
    public class LocalizationTests
    {
        private class TitledForm : Form
        {
        }

        [Fact]
        public void CodeIsLookedUpInTheCallersTable()
        {
            // The test assembly's own table holds "testGreeting", so the default is ignored when
            // the code is found.
            Assert.Equal("Hello", Localization.GetString("testGreeting"));
            Assert.Equal("Hello", Localization.GetString("testGreeting", "default"));
            Assert.Equal("default", Localization.GetString("testMissing", "default"));
            // A missing code with no default gives the code itself.
            Assert.Equal("testMissing", Localization.GetString("testMissing"));
            // Arguments are put into the format text, so 2 and 5 give "2 of 5".
            Assert.Equal("2 of 5", Localization.GetString(Assembly.GetExecutingAssembly(), "testFormat", new object[] { 2, 5 }));
        }

        [Fact]
        public void AssemblyWithoutTableGivesTheDefault()
        {
            // The library's own assembly has no "testGreeting", so the given fallback is returned.
            Assert.Equal("fallback", Localization.GetString(typeof(Localization).Assembly, "testGreeting", "fallback"));
        }

        [Fact]
        public void ControlsNamedByACodeTakeItsText()
        {
            using var form = new TitledForm();
            var title = new Label { Name = "labelTitle", Text = "x" };
            var other = new Label { Name = "labelOther", Text = "keep" };
            var panel = new Panel();
            var nested = new Button { Name = "buttonNested" };
            panel.Controls.Add(nested);
            form.Controls.AddRange(new Control[] { title, other, panel });

            // The lookup goes down into child controls, so the button inside the panel is renamed,
            // and a control whose name has no entry keeps its text.
            Localization.SetControlsText(form);

            Assert.Equal("Title text", title.Text);
            Assert.Equal("keep", other.Text);
            Assert.Equal("Nested text", nested.Text);
        }
    }
}

namespace MiveLia.Tests
{
    using MiveLia.SmartBrowser.Mui;
    using MiveLia.Wpf.Controls.Converters;

    public class SmartBrowserMuiTests
    {
        private class BrowserForm : Form
        {
        }

        [Fact]
        public void LooksUpItsOwnTableOrTheCallersForArguments()
        {
            // SmartBrowserMui's own table lacks "testGreeting", so the default comes back, while
            // the overload with arguments finds "testFormat" in the caller's table.
            Assert.Equal("default", SmartBrowserMui.GetString("testGreeting", "default"));
            Assert.Equal("3 of 4", SmartBrowserMui.GetString("testFormat", new object[] { 3, 4 }));

            using var form = new BrowserForm();
            var title = new Label { Name = "labelTitle" };
            form.Controls.Add(title);
            SmartBrowserMui.SetControlsText(form);
            Assert.Equal("Title text", title.Text);
        }
    }

    public class TranslateExtensionTests
    {
        [Fact]
        public void TranslatesFromTheControlsTableWithPostfixAndUpperCase()
        {
            // ProvideValue works with a null service provider. A found key ignores the default,
            // ToUpper upper-cases the text with the postfix added, and a missing key gives the
            // default, or the key itself plus the postfix.
            Assert.Equal("OK", new TranslateExtension("globalCaptionOk", "x").ProvideValue(null));
            Assert.Equal("CANCEL:", new TranslateExtension { Key = "globalCaptionCancel", Postfix = ":", ToUpper = true }.ProvideValue(null));
            Assert.Equal("Fallback", new TranslateExtension("missingKey", "Fallback").ProvideValue(null));
            Assert.Equal("missingKey!", new TranslateExtension { Key = "missingKey", Postfix = "!" }.ProvideValue(null));
        }
    }
}
