using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RensaFen.Data;
using RensaFen.Forms;
using RensaFen.Properties;
using Xunit;

namespace RensaFen.Tests
{
    public class StartTests
    {
        [Fact]
        public void ClosingSavesWindowOptionsAndUrlsAndANewMainFormRestoresThem()
        {
            var form = App.BuildMainForm();
            Assert.NotNull(form.ResultsTable);
            Assert.Equal(10, form.ResultsTable.Columns.Count);
            form.UrlProcessingType = Core.UrlProcessing.UrlProcessingType.Pattern;
            form.CheckObl = false;
            App.Find<CheckBox>(form, "typeBox").Checked = false;
            form.Location = new Point(40, 30);
            form.TargetUrlTextBox.Text = "target.example";
            form.BindingListUrls.Add(new UrlPair("http://source.example/page"));
            form.Close();

            var restored = App.BuildMainForm(resetSettings: false);
            Assert.Equal(Core.UrlProcessing.UrlProcessingType.Pattern, restored.UrlProcessingType);
            Assert.False(restored.CheckObl);
            Assert.False(Settings.Default.type);
            Assert.Equal(40, Settings.Default.x);
            Assert.Equal("target.example", restored.TargetUrlTextBox.Text);
            Assert.Equal(new[] { "http://source.example/page" }, restored.BindingListUrls.Select(u => u.SourceUrl));
            Assert.Equal("target.example", restored.BindingListUrls[0].TargetUrl);
            restored.Close();
        }
    }
}
