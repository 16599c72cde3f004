using System;
using System.Collections.Generic;
using System.Text;

namespace RalraRio
{
  // state processor class
  class CodeParser
  {
    #region Html branch definition
    /// <summary>
    /// A tab becomes two spaces, both inside tokens and in plain text, so tabbed code keeps a fixed
    /// indent inside the pre block.
    /// </summary>
    private const string htmlTab = "  ";
    private const string keywordTag = @"<span class=""keyword"">";
    private const string preprocessorTag = @"<span class=""preprocessor"">";
    private const string commentTag = @"<span class=""comment"">";
    private const string stringTag = @"<span class=""string"">";
    private const string endTag = @"</span>";
    #endregion

    #region Token type
    /// <summary>
    /// No marks the absence of a token; EndToken emits nothing for it, so text between tokens goes
    /// out directly through AppendChar.
    /// </summary>
    private enum TokenType
    {
      No,
      Ident,
      Comment,
      Preprocessor,
      String
    }
    #endregion

    #region Special state definition
    /// <summary>
    /// Each state handles one character; a state that steps position back by one makes the main
    /// loop feed the same character to the next state.
    /// </summary>
    private delegate void State(char c);
    #endregion

    #region Class fields definition
    private TokenType tokenType;            // current token type
    private State state;                    // current state

    private XmlLanguages languages;         // languages definition
    /// <summary>
    /// Holds raw source characters; escaping happens only when EndToken flushes it.
    /// </summary>
    private StringBuilder token;            // current tocken string
    private StringBuilder html;             // current html as result

    private int position;                   // current position in code
    private string data;                    // source code

    private string preprocessorBegin;       // preprocessor directive start
    private string preprocessorEnd;         // preprocessor directive end
    private string lineComment;             // line comment start
    private string commentBegin;            // comment blcok start
    private string commentEnd;              // comment block end
    private string stringBegin;             // string start
    private string charBegin;               // character constant start
    /// <summary>
    /// Reset each time a string or character constant opens, so one StString serves both kinds of
    /// delimiter.
    /// </summary>
    private string stringEnd;               // string and character constant end
    private string stringEscape;            // string and character constant escape

    // state functions definitions
    private State stStart;
    private State stIdent;
    private State stBeginPreprocessor;
    private State stPreprocessor;
    private State stBeginPreprocessorC;
    private State stPreprocessorC;
    private State stBeginLineComment;
    private State stLineComment;
    private State stBeginComment;
    private State stComment;
    private State stString;
    #endregion

    #region Auxiliary methods
    // get html for special character
    private string GetSpecialChar(char c)
    {
      // Only the four characters accepted by IsSpecialChar reach here.
      switch (c)
      {
      case '&': return "&amp;";
      case '"': return "&quot;";
      case '<': return "&lt;";
      case '>': return "&gt;";
      }
      return "";
    }

    // define first identifier char
    private bool IsFirstIdentChar(char c)
    {
      // Char.IsLetter accepts any Unicode letter, so Cyrillic identifiers are tokenised and looked
      // up as keywords too.
      return Char.IsLetter(c) || c == '_';
    }

    // define identifier char
    private bool IsIdentChar(char c)
    {
      return Char.IsLetterOrDigit(c) || c == '_';
    }

    // define white char
    private bool IsWhiteChar(char c)
    {
      return (c == ' ' || c == '\t');
    }

    // define special character
    private bool IsSpecialChar(char c)
    {
      switch (c)
      {
      case '"':
      case '&':
      case '<':
      case '>':
        return true;
      }
      return false;
    }

    // define eol char
    private bool IsEolChar(char c)
    {
      return (c == '\r' || c == '\n');
    }

    // get next char without change position
    private char GetForward()
    {
      // At the last position this yields '\0', so a closing delimiter there is never taken as
      // doubled.
      if (position + 1 < data.Length)
        return data[position + 1];
      else
        return '\0';
    }

    // reset current state token
    private char ResetToken()
    {
      // Rewinds to where the token began; the caller handles the first character and the loop's
      // increment resumes right after it. Example: a two-character token while reading position 10
      // began at 8, position becomes 8, and scanning resumes at 9.
      char c = token.Length >= 1 ? token[0] : '\0';
      position -= token.Length;
      tokenType = TokenType.No;
      token.Length = 0;
      return c;
    }

    // begin token processing
    private void BeginToken(TokenType type, char c)
    {
      tokenType = type;
      token.Length = 0;
      token.Append(c);
    }

    // end token processing
    private void EndToken()
    {
      // Keyword lookup uses the escaped text; identifier characters are never special, so it
      // equals the raw word.
      if (token.Length > 0 && tokenType != TokenType.No)
      {
        StringBuilder sb = new StringBuilder();
        // build html branch
        for (int i = 0; i < token.Length; i++)
        {
          char c = token[i];
          if (IsSpecialChar(c))
            sb.Append(GetSpecialChar(c));
          else if (c == '\t') 
            sb.Append(htmlTab);
          else
            sb.Append(c);
        }
        // add html branch to HTML code
        string s = sb.ToString(); 
        switch (tokenType)
        {
        case TokenType.Ident:
          // word from keyword list
          if (languages.IsKeyword(s))
          {
            html.Append(keywordTag);
            html.Append(s);
            html.Append(endTag);
          }
          else
            html.Append(s);
          break;
        case TokenType.Comment:
          html.Append(commentTag);
          html.Append(s);
          html.Append(endTag);
          break;
        case TokenType.Preprocessor:
          html.Append(preprocessorTag);
          html.Append(s);
          html.Append(endTag);
          break;
        case TokenType.String:
          html.Append(stringTag);
          html.Append(s);
          html.Append(endTag);
          break;
        }
        tokenType = TokenType.No;
        token.Length = 0;
      }
    }

    // append chat to html branch
    private void AppendChar(char c)
    { 
      if (c == '\t')
        html.Append(htmlTab);
      else if (IsSpecialChar(c))
        html.Append(GetSpecialChar(c));
      else
        html.Append(c);
    }

    // HTML post processing
    private void Optimize()
    {
      // Only Environment.NewLine sequences count as line breaks here.
      string eol = Environment.NewLine;

      // remove trailing empty lines
      while (html.ToString().EndsWith(eol))
        html.Length -= eol.Length;

      // remove leading empty lines
      while (html.ToString().StartsWith(eol))
        html.Remove(0, eol.Length);

      // The first line's indent is taken off every line: with four leading spaces, each line break
      // followed by four spaces loses them, while lines with fewer spaces keep theirs.
      int i = 0;
      // count leading spaces
      while (i < html.ToString().Length && html[i] == ' ')
        i++;

      // Tabs already appear as two spaces each, so they count toward the indent.
      if (i != 0)
      {
        html.Remove(0, i);
        // remove the same indent from following lines
        html.Replace(eol + new String(' ', i), eol);
      }
    }
    #endregion

    #region State processing
    // start non-terminal state
    private void StStart(char c)
    {
      // Every delimiter string must be non-empty, since its first character is read here. When
      // delimiters share a first character, the earlier branch wins and its Begin state falls back
      // to the later alternatives on mismatch.
      if (IsFirstIdentChar(c))
      {
        BeginToken(TokenType.Ident, c);
        state = stIdent;
      }
      else if (c == preprocessorBegin[0])
      {
        BeginToken(TokenType.Preprocessor, c);
        state = stBeginPreprocessor;
      }
      else if (c == lineComment[0])
      {
        BeginToken(TokenType.Comment, c);
        state = stBeginLineComment;
      }
      else if (c == commentBegin[0])
      {
        BeginToken(TokenType.Comment, c);
        state = stBeginComment;
      }
      else if (c == stringBegin[0])
      {
        // String constants end with the same text that opens them.
        stringEnd = languages.StringBegin;
        stringEscape = languages.StringEscape;
        BeginToken(TokenType.String, c);
        state = stString;
      }
      else if (c == charBegin[0])
      {
        stringEnd = languages.CharBegin;
        stringEscape = languages.CharEscape;
        BeginToken(TokenType.String, c);
        state = stString;
      }
      else
        AppendChar(c);
    }

    // identifier state
    private void StIdent(char c)
    {
      if (IsIdentChar(c))
        token.Append(c);
      else
      {
        EndToken();
        state = stStart;
        // The character that ended the word is re-read in stStart so it can open the next token.
        position--;
      }
    }

    // preprocessor check state
    private void StBeginPreprocessor(char c)
    {
      string s = token.ToString();
      // finish preprocessor directive begin
      if (s == preprocessorBegin)
      {
        // A '\0' first character in preprocessorEnd marks a directive with no body: whitespace and
        // one identifier follow, then the token ends.
        if (preprocessorEnd[0] == '\0')
          state = stBeginPreprocessorC;
        else
          state = stPreprocessor;
        // The completed prefix stays in the token; the current character is re-read in the new
        // state.
        position--;
      }
      // continue preprocessor directive begin
      else if (preprocessorBegin.StartsWith(s + c))
        token.Append(c);
      // not preprocessor directive
      else
      {
        // On mismatch the prefix is re-scanned, trying the comment openers that may share its
        // first character.
        c = ResetToken();
        if (c == lineComment[0])
        {
          BeginToken(TokenType.Comment, c);
          state = stBeginLineComment;
        }
        else if (c == commentBegin[0])
        {
          BeginToken(TokenType.Comment, c);
          state = stBeginComment;
        }
        else
        {
          AppendChar(c);
          state = stStart;
        }
      }
    }

    // preprocessor state
    private void StPreprocessor(char c)
    {
      // preprocessor finished
      if (token.ToString().EndsWith(preprocessorEnd))
      {
        // The tail is checked before appending, so the character after preprocessorEnd is re-read
        // in stStart rather than joining the directive.
        EndToken();
        state = stStart;
        position--;
      }
      // preprocessor finished too
      else if (IsEolChar(c))
      {
        // A line break also ends the directive and stays outside the span.
        EndToken();
        state = stStart;
        position--;
      }
      else
        token.Append(c);
    }

    // preprocessor without body check state
    private void StBeginPreprocessorC(char c)
    {
      // Whitespace between the directive prefix and its identifier stays inside the token.
      if (IsWhiteChar(c))
        token.Append(c);
      else
      {
        state = stPreprocessorC;
        position--;
      }
    }

    // preprocessor without body state
    private void StPreprocessorC(char c)
    {
      if (IsIdentChar(c))
        token.Append(c);
      else
      {
        EndToken();
        state = stStart; 
        position--;
      }
    }

    // line comment begin check state
    public void StBeginLineComment(char c)
    {
      string s = token.ToString();

      // line comment start finished 
      if (s == lineComment)
      {
        state = stLineComment; 
        position--;
      }
      // continue line comment start
      else if (lineComment.StartsWith(s + c))
        token.Append(c);
      // not comment
      else
      {
        // Falls back to a block comment when it shares the first character with the line comment.
        c = ResetToken();
        if (c == commentBegin[0])
        {
          BeginToken(TokenType.Comment, c);
          state = stBeginComment;
        }
        else
        {
          AppendChar(c);
          state = stStart;
        }
      }
    }

    // line comment state
    public void StLineComment(char c)
    {
      if (IsEolChar(c))
      {
        // The line break is not part of the comment; stStart writes it as plain text.
        EndToken();
        state = stStart;
        position--;
      }
      else
        token.Append(c);
    }

    // block comment begin check state
    public void StBeginComment(char c)
    {
      string s = token.ToString();

      // block comment start finished 
      if (s == commentBegin)
      {
        state = stComment;
        position--;
      }
      // continue block comment start
      else if (commentBegin.StartsWith(s + c))
        token.Append(c);
      else
      {
        // Only the first character is written out; the rest is re-scanned from stStart.
        c = ResetToken();
        AppendChar(c);
        state = stStart;
      }
    }

    // block comment state
    public void StComment(char c)
    {
      // commentEnd is matched on the token's tail before appending, so the current character is
      // re-read after the comment closes; the tail must lie past commentBegin.
      if (token.Length >= commentBegin.Length + commentEnd.Length &&
        token.ToString().EndsWith(commentEnd))
      {
        EndToken();
        state = stStart;
        position--;
      }
      else
        token.Append(c);
    }

    // string or character constant state
    public void StString(char c)
    {
      // string or character constant end possible
      if (c == stringEnd[0])
      {
        // string escape char possible
        if (c == stringEscape[0])
        {
          // keep double escape char
          if (GetForward() == c)
          {
            // A doubled delimiter that is also the escape stays in the string as two characters;
            // position++ skips the second so it is not read again.
            token.Append(c);
            token.Append(c);
            position++;
          }
          else // string finished
          {
            // The closing character belongs to the token, so unlike other exits position is not
            // stepped back.
            token.Append(c);
            EndToken();
            state = stStart;
          }
        }
        // string finished
        else if (token.Length <= 1)
        {
          // A one-character token holds only the opening delimiter, so this closes an empty
          // constant and the opener never counts as an escape.
          token.Append(c);
          EndToken();
          state = stStart;
        }
        // last escape char, unless it is itself escaped: only an odd run of them escapes
        else if ((token.Length - token.ToString().TrimEnd(stringEscape[0]).Length) % 2 == 1)
          token.Append(c);
        // string finished
        else
        {
          token.Append(c);
          EndToken();
          state = stStart;
        }
      }
      else
        token.Append(c);
    }
    #endregion

    #region Public methods
    // constructor
    public CodeParser(XmlLanguages languages)
    {
      this.languages = languages;

      token = new StringBuilder();
      html = new StringBuilder();

      // Delimiters are captured here, so a parser follows the language selected when it was
      // created.
      preprocessorBegin = languages.PreprocessorBegin;
      preprocessorEnd = languages.PreprocessorEnd;
      lineComment = languages.LineComment;
      commentBegin = languages.CommentBegin;
      commentEnd = languages.CommentEnd;
      stringBegin = languages.StringBegin;
      charBegin = languages.CharBegin;

      // state functions definitions
      stStart = new State(StStart);
      // Delegates are created once and swapped by assigning state, not rebuilt per character.
      stIdent = new State(StIdent);
      stBeginPreprocessor = new State(StBeginPreprocessor);
      stPreprocessor = new State(StPreprocessor);
      stBeginPreprocessorC = new State(StBeginPreprocessorC);
      stPreprocessorC = new State(StPreprocessorC);
      stBeginLineComment = new State(StBeginLineComment);
      stLineComment = new State(StLineComment);
      stBeginComment = new State(StBeginComment);
      stComment = new State(StComment);
      stString = new State(StString);
    }

    // code processing
    public string Parse(string data)
    {
      // current state init
      state = stStart;
      // Each instance serves one Parse call, since html is only created in the constructor.
      position = 0;
      this.data = data;

      // process code until end
      while (position < data.Length)
      {
        // States that step back decrement position, so the increment below re-feeds that
        // character; after the loop EndToken flushes a token still open at end of input, such as
        // an unclosed comment.
        state(data[position]);
        position++;
      }

      // finish html branch
      EndToken();

      // post process html branch for layout
      Optimize();

      // The pre element keeps the code's spaces and line breaks as written.
      return "<pre>" + html.ToString() + "</pre>";
    }
    #endregion
  }
}

/*
States and transition table
 State            Char         NewState  Behavior

 stStart          IsFirstIdentChar
                               stIdent    token = this char
 stStart          preprocessorBegin[0]
                               stBeginPreprocessor
                                          token = this char
 stStart          lineComment[0]
                               stBeginLineComment
                                          token = this char
 stStart          commentBegin[0]
                               stBeginComment
                                          token = this char
 stStart          stringBegin[0]
                               stString   token = this char
 stStart          charBegin[0]
                               stString   token = this char
 stStart          else         stStart    append to code

 stIdent          IsIdentChar  stIdent    append to token
 stIdent          else         stStart    EndToken; 
                                          unget char

 stBeginPreprocessor
                  preprocessorBegin
                               preprocessorEnd[0] <> '\0' ? stPreprocessor : 
                                            stBeginPreprocessorC
              unget char

 stBeginPreprocessor
                  start of preprocessorBegin with char AND NOT equal
                               stBeginPreprocessor
                                          append to token

 stBeginPreprocessor
                  else         stStart    AppendChar(stStart, c)

 stPreprocessor   token tail preprocessorEnd
                               stStart    EndToken
                                          unget char

 stPreprocessor   token tail EolChar
                               stStart    EndToken
                                          unget char

 stPreprocessor   else         stPreprocessor
                                          append to token

 stBeginPreprocessorC
                  IsWhiteChar  stBeginPreprocessorC
                                          append to token

 stBeginPreprocessorC
                  else         stPreprocessorC
                               unget char 

 stPreprocessorC  IsIdentChar  stPreprocessorC
                                          append to token

 stPreprocessorC  else         stStart    EndToken
                                          unget char

 stBeginLineComment
                  token = lineComment
                               stLineComment
                                          unget char

 stBeginLineComment
                  start of lineComment with char AND NOT equal
                               stBeginLineComment
                                          append to token

 stBeginLineComment
                  else         stStart    AppendChar(stStart, c)

 stLineComment    EolChar      stStart    EndToken
                                          unget char

 stLineComment    else         stLineComment
                                          append to token

 stBeginComment
                  token = commentBegin
                               stComment  unget char

 stBeginComment
                  start of commentBegin with char
                  AND NOT equal
                               stBeginComment
                                          append to token

 stBeginComment
                  else         stStart    AppendChar(stStart, c)

 stComment        end of commentEnd past commentBegin
                               stStart    EndToken 
                                  unget char

 stComment        else         stComment  append to token

 stString         stringEnd                
            stringEscape   AND GetForward() = stringEscape   
                                  stString append to token
                                  append to token
                                  unget extra char
 stString         stringEnd                
            stringEscape   AND token.Length > 1
            AND tail(token) = odd run of stringEscape
                                  stString append to token
 stString         stringEnd
                  AND token.Length  <= 1
                                          token tail = stringEnd
                                  stStart EndToken

 stString         stringEnd
                  AND token.Length > 1
                  AND tail(token) <> odd run of stringEscape
                                          token tail = stringEnd
                                  stStart EndToken
 stString         else         stString     append to token
*/
