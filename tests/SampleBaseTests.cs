/*
 * Opens Form1 in its build output folder, clicks its button and checks that the list box then
 * holds nine strings, three for each book in books.xml.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class SampleBaseTests
{
    [Fact]
    public void ClickingTheButtonListsTheTextNodesOfBooksXml()
    {
        // Form1 reads books.xml three folders above the working directory, as when it is started
        // from its own output folder.
        string workingDirectory = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../002_SampleBase/bin/Debug/net48"));
        // The working directory is shared by the whole process, so it is restored even when an
        // assertion fails.
        try
        {
            using (SampleBase.Form1 form = new SampleBase.Form1())
            {
                // PerformClick raises Click only when the button can be selected, and that
                // requires the form to be shown.
                form.Show();
                ListBox listBox = form.Controls.OfType<ListBox>().Single();
                Assert.Empty(listBox.Items);
                form.Controls.OfType<Button>().Single().PerformClick();
                Assert.Equal(new[] {
                    "The Quiet Harbour", "Ann Marsh", "8.99",
                    "Field Guide to Moss", "Peter Gale", "14.50",
                    "Small Weather", "Ruth Finch", "6.25",
                }, listBox.Items.Cast<string>());
            }
        }
        finally { Directory.SetCurrentDirectory(workingDirectory); }
    }
}
