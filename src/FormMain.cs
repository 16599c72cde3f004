/*
 * Builds the main window's behaviour around one piece of shared state, the last pasted text in
 * data. When the form is shown it loads the language list and fills the combo box. Selecting the
 * default entry raises the selection event, which sets the language and calls Convert. Pasting
 * reads clipboard text and stores it, then calls Convert. Convert parses the text through
 * HtmlData, puts the fragment back on the clipboard and previews the full page. Changing the
 * language later re-converts the same text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RalraRio
{
  public partial class FormMain : Form
  {
    private XmlLanguages xmlLanguages;
    private HtmlData htmlData;
    private string data;

    // code translate procedure
    private void Convert()
    {
      // Convert does nothing until a paste has succeeded, so the language selection made during
      // loading converts nothing.
      if (data != null)
      {
        statusProgress.Style = ProgressBarStyle.Marquee;
        statusProgress.Visible = true;
        statusLabel.Text = "Convert...";
        // Pumps pending messages so the status text and marquee repaint before the blocking
        // conversion runs.
        Application.DoEvents();
        try
        { 
          htmlData.Convert(data);
          // The clipboard is set before the template is read, so a missing template still leaves
          // the fragment copied and only the status shows the error.
          Clipboard.SetDataObject(htmlData.HtmlFragment);
          WebBrowser.DocumentText = htmlData.GetHtmlText();
          statusLabel.Text = "Convert completed, text copied to clipboard";
        }
        catch (Exception e)			
        {
	        statusLabel.Text = e.Message;
        }
        finally
        { 
          statusProgress.Style = ProgressBarStyle.Blocks;
          statusProgress.Visible = false;
        }
      }    
    }
    
    public FormMain()
    {
      InitializeComponent();
      data = null;

      xmlLanguages = new XmlLanguages();
      htmlData = new HtmlData(xmlLanguages);
    }

    private void FormMain_Shown(object sender, EventArgs e)
    {
      string defaultLanguage;
      string[] languages;
      statusProgress.Style = ProgressBarStyle.Marquee;
      statusLabel.Text = "Languages loading...";
      Application.DoEvents();
      try
      { 
        // load and fill combobox  language item
        xmlLanguages.Load();
        int index = 0;
        // Stays 0 when no name equals the default, so the first language is picked; an empty list
        // makes the assignment below throw, which the catch reports.
        int defaultIndex = 0;
        defaultLanguage = xmlLanguages.DefaultLanguage;
        languages = xmlLanguages.GetLanguageNames();
        foreach (string language in languages)
        {
          cmbLanguage.Items.Add(language);
          if (language == defaultLanguage)
            defaultIndex = index;
          index++;
        }
        cmbLanguage.SelectedIndex = defaultIndex;
        statusLabel.Text = "Languages loaded";
      }
      catch (Exception ex)			
      {
	      statusLabel.Text = ex.Message;
      }
      finally
      { 
        statusProgress.Style = ProgressBarStyle.Blocks;
        statusProgress.Visible = false;
      }
    }

    private void mnuEditPaste_Click(object sender, EventArgs e)
    {
      string s = null;
      // Mono returns null for an empty clipboard; an empty object leads to the message below.
      IDataObject data = Clipboard.GetDataObject() ?? new DataObject();

      if (data.GetDataPresent(DataFormats.UnicodeText))
        s = (string)data.GetData(DataFormats.UnicodeText);
      else if (data.GetDataPresent(DataFormats.Text))
        s = (string)data.GetData(DataFormats.Text);
      else
        statusLabel.Text = "No suitable clipboard data"; 
      
      if (s != null)
      {
        // Convert old Cyr encoding to Unicode
        StringBuilder sb = new StringBuilder();
        // Shifts codes 192 to 255 by 848, for example 192 becomes 1040 and 255 becomes 1103; any
        // character in that range is shifted, whatever its source.
        foreach (char c in s)
        {
          int i = c;
          if (i >= 192 && i <= 255)
            sb.Append((char)(i - 192 + 1040));
          else
            sb.Append(c);
        }
        this.data = sb.ToString();
        Convert();
      }
      else
        this.data = null;
    }
    
    private void mnuExit_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
    {
      int index = cmbLanguage.SelectedIndex;
      // SelectedIndex is -1 while nothing is selected, so the range check skips that case.
      if (index >= 0 && index < cmbLanguage.Items.Count)
      {
        xmlLanguages.SetLanguage(cmbLanguage.Items[index] as string);
        Convert();
      }
    }

    private void mnuHelpAbout_Click(object sender, EventArgs e)
    {
      WebBrowser.DocumentText = Properties.Resources.about;
    }
  }
}
