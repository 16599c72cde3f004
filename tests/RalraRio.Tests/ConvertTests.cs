using System;
using Xunit;

namespace RalraRio.Tests
{
  public class ConvertTests
  {
    private static readonly string eol = Environment.NewLine;

    private readonly XmlLanguages languages = new XmlLanguages();
    private readonly HtmlData htmlData;

    // Joined as FormMain does: languages loaded on start, the default one selected.
    public ConvertTests()
    {
      htmlData = new HtmlData(languages);
      languages.Load();
      languages.SetLanguage(languages.DefaultLanguage);
    }

    private string Convert(string data)
    {
      htmlData.Convert(data);
      return htmlData.HtmlFragment;
    }

    [Fact]
    public void PasteHighlightsCppAndFillsTemplate()
    {
      string fragment = Convert(string.Join(eol,
        "",
        "    #include <stdio.h>",
        "    // a & b",
        "    int main() { /* block */",
        "      return printf(\"x \\\" < y\"); }",
        ""));
      Assert.Equal(string.Join(eol,
        "<pre><span class=\"preprocessor\">#include</span> &lt;stdio.h&gt;",
        "<span class=\"comment\">// a &amp; b</span>",
        "<span class=\"keyword\">int</span> main() { <span class=\"comment\">/* block */</span>",
        "  <span class=\"keyword\">return</span> printf(<span class=\"string\">&quot;x \\&quot; &lt; y&quot;</span>); }</pre>"),
        fragment);

      string page = htmlData.GetHtmlText();
      Assert.Contains(fragment, page);
      Assert.DoesNotContain("[code]", page);
    }

    [Fact]
    public void SwitchToDelphiUsesItsMarkers()
    {
      languages.SetLanguage("Delphi");
      Assert.Equal(
        "<pre><span class=\"preprocessor\">{$APPTYPE CONSOLE}</span> <span class=\"comment\">{ note }</span> " +
        "<span class=\"keyword\">begin</span> s := <span class=\"string\">'it''s'</span>; <span class=\"keyword\">end</span>.</pre>",
        Convert("{$APPTYPE CONSOLE} { note } begin s := 'it''s'; end."));
    }

    [Fact]
    public void ParserRules()
    {
      // A comment still open at the end of input is closed there.
      Assert.Equal("<pre>x <span class=\"comment\">/* open</span></pre>", Convert("x /* open"));
      // A character that starts both comment openers but begins neither stays plain text, also as
      // the next to last character of input.
      Assert.Equal("<pre>a /b</pre>", Convert("a /b"));
      // An escaped escape char leaves the closing delimiter to close the constant.
      Assert.Equal("<pre>c = <span class=\"string\">'\\\\'</span>; x</pre>", Convert("c = '\\\\'; x"));
      // An unknown language name leaves the current one.
      languages.SetLanguage("Delphi");
      languages.SetLanguage("Cobol");
      Assert.Equal("<pre><span class=\"comment\">{ x }</span></pre>", Convert("{ x }"));
    }

    [Fact]
    public void MissingTemplateGivesStatusMessage()
    {
      StartTests.InEmptyDirectory(() =>
      {
        Convert("int x;");
        Exception e = Assert.Throws<ApplicationException>(() => htmlData.GetHtmlText());
        Assert.Equal("File template.html not found", e.Message);
      });
    }
  }
}
