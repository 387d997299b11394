using System.Linq;
using System.Windows.Forms;
using RensaFen.Data;
using Xunit;

namespace RensaFen.Tests
{
    public class UrlListTests
    {
        [Fact]
        public void AddUrlAddsAValidUrlAndRefusesAnInvalidOneWithItsMessage()
        {
            var form = App.BuildMainForm();
            using (var dialogs = new Dialogs())
            {
                App.Find<TextBox>(form, "_textBoxNewUrl").Text = "http://source.example/page";
                App.Click(form, "_buttonAddUrl");
                App.Find<TextBox>(form, "_textBoxNewUrl").Text = "not a url";
                App.Click(form, "_buttonAddUrl");
                Assert.True(App.Pump(() => dialogs.Messages.Count == 1));
                Assert.Equal("The URL 'not a url' is invalid.", dialogs.Messages[0]);
            }
            Assert.Equal(new[] { "http://source.example/page" }, form.BindingListUrls.Select(u => u.SourceUrl));
            form.Close();
        }
    }
}
