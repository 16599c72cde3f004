/*
 * Tests startup: loading the shipped languages.xml from the working directory, the
 * ApplicationException messages for a missing or incomplete file, and the embedded about page,
 * with InEmptyDirectory also serving other test classes.
 */
using System;
using System.IO;
using Xunit;

// XmlLanguages and HtmlData read their files from the working directory, which some tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalraRio.Tests
{
  public class StartTests
  {
    [Fact]
    public void LoadsShippedLanguagesWithDefault()
    {
      XmlLanguages languages = new XmlLanguages();
      languages.Load();
      Assert.Equal(new[] { "C++", "Delphi" }, languages.GetLanguageNames());
      Assert.Equal("C++", languages.DefaultLanguage);
    }

    // Runs the action with an empty temporary folder as the working directory.
    internal static void InEmptyDirectory(Action action)
    {
      // Saved first so the finally block can restore it even when the action throws; otherwise
      // later tests would look for their files in a deleted folder.
      string home = Environment.CurrentDirectory;
      string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      Directory.CreateDirectory(dir);
      try
      {
        Environment.CurrentDirectory = dir;
        action();
      }
      finally
      {
        Environment.CurrentDirectory = home;
        // Recursive, so files the action writes, such as languages.xml below, go with the folder.
        Directory.Delete(dir, true);
      }
    }

    [Fact]
    public void MissingOrEmptyLanguagesFileGivesStatusMessage()
    {
      InEmptyDirectory(() =>
      {
        Exception e = Assert.Throws<ApplicationException>(() => new XmlLanguages().Load());
        Assert.Equal("File languages.xml not found", e.Message);

        // An existing root element without language entries passes the file check and reaches the
        // absent-languages message instead.
        File.WriteAllText("languages.xml", "<languages default=\"C++\"/>");
        e = Assert.Throws<ApplicationException>(() => new XmlLanguages().Load());
        Assert.Equal("Invalid file languages.xml. Languages is absent", e.Message);
      });
    }

    [Fact]
    public void AboutIsHtmlPage()
    {
      string about = Properties.Resources.about;
      Assert.StartsWith("<!DOCTYPE HTML PUBLIC", about);
      Assert.Contains("<title>Information</title>", about);
      Assert.EndsWith("</html>", about);
    }
  }
}
