/*
 * Wraps the parser output. It turns source text into an HTML fragment and embeds that fragment in
 * a page template read from disk.
 */
using System;
using System.Text;
using System.IO;

namespace RalraRio
{
  class HtmlData
  {
    private const string fileName = "template.html";

    private XmlLanguages languages;
    private string template;
    private string fragment;

    public HtmlData(XmlLanguages languages)
    {
      this.languages = languages;
      this.template = null;
      this.fragment = null;
    }

    public void Convert(string data)
    {
      // A new parser is made for each call, because the parser appends to its own HTML buffer and
      // never clears it.
      CodeParser codeParser = new CodeParser(languages);
      fragment = codeParser.Parse(data);
    }

    public string HtmlFragment  
    { 
      get
      {
        return fragment;
      }
    }
    
    public string GetHtmlText()
    { 
      // The template is read once from the working directory and cached; if the file is absent,
      // the exception reaches the caller.
      if (template == null)
			{
        if (File.Exists(fileName))
          template = File.ReadAllText(fileName, Encoding.UTF8);
        else
          throw new ApplicationException(String.Format("File {0} not found", fileName));
      }
      StringBuilder s = new StringBuilder(template);
      s.Replace(@"[code]",fragment);
      return s.ToString();
    }
  }
}
