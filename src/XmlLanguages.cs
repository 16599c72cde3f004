/*
 * Reads languages.xml from the working directory, indexes each language element by its name
 * attribute, and lets SetLanguage copy one language's comment, preprocessor, string and char
 * delimiters and its keywords into fields exposed by read-only properties and IsKeyword. Load must
 * run first; until then the index is empty and SetLanguage changes nothing.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace RalraRio
{
	class XmlLanguages
	{
		const string fileName = "languages.xml";
		/// <summary>
		/// Sentinel for a delimiter that is not set: a one-character string holding '\0', so the
		/// properties never return null or "".
		/// </summary>
		const string empty = "\0";

		XmlDocument doc;
		/// <summary>
		/// Used as a set: only the keys matter, and every value is null.
		/// </summary>
		Dictionary<string, object> keywords;
		/// <summary>
		/// Filled only by Load, keyed by each language's name attribute.
		/// </summary>
		Dictionary<string, XmlNode> languages;

		string
			defaultLanguage,
			lineComment, commentBegin, commentEnd,
			preprocessorBegin, preprocessorEnd,
			stringBegin, stringEscape,
			charBegin, charEscape;

		void AddKeyword(string name)
		{
			if (!keywords.ContainsKey(name))
				keywords.Add(name, null);
		}

		/// <summary>
		/// Maps null or "" to the sentinel, so begin="" yields "\0" while begin="//" is kept as is.
		/// </summary>
		string Correct(string word)
		{
			if (word == null)
				return empty;
			if (word.Length == 0)
				return empty;
			return word;
		}

		public XmlLanguages()
		{
			doc = new XmlDocument();
			keywords = new Dictionary<string, object>();
			languages = new Dictionary<string, XmlNode>();
			Clear();
		}

		public void Clear()
		{
			lineComment = commentBegin = commentEnd = empty;
			preprocessorBegin = preprocessorEnd = empty;
			stringBegin = stringEscape = empty;
			charBegin = charEscape = empty;
			// Neither the language index nor defaultLanguage is reset here, so a loaded file
			// survives Clear.
			keywords.Clear();
		}

		public string DefaultLanguage { get { return defaultLanguage; } }
		public string LineComment { get { return lineComment; } }
		public string CommentBegin { get { return commentBegin; } }
		public string CommentEnd { get { return commentEnd; } }
		public string PreprocessorBegin { get { return preprocessorBegin; } }
		public string PreprocessorEnd { get { return preprocessorEnd; } }
		public string StringBegin { get { return stringBegin; } }
		public string StringEscape { get { return stringEscape; } }
		public string CharBegin { get { return charBegin; } }
		public string CharEscape { get { return charEscape; } }

		public void Load()
		{
			if (File.Exists(fileName))
			{
				doc.PreserveWhitespace = false;
				// With no resolver, external DTDs and entities are not fetched while loading.
				doc.XmlResolver = null;
				doc.Load(fileName);

				XmlElement root = doc.DocumentElement;
				if (null == root)
					throw new ApplicationException("Invalid file " + fileName);

				foreach (XmlAttribute attr in root.Attributes)
					switch (attr.Name)
					{
					case "default": defaultLanguage = attr.Value; break;
					}

				// Only direct children of the root named "language" are indexed. An element
				// without a name attribute is skipped, and a repeated name makes Dictionary.Add
				// throw.
				XmlNode node = root.FirstChild;
				while (node != null)
				{
					if (node.Name == "language")
						foreach (XmlAttribute attr in node.Attributes)
							if (attr.Name == "name")
								languages.Add(attr.Value, node);
					node = node.NextSibling;
				}
				if (languages.Count == 0)
					throw new ApplicationException("Invalid file " + fileName + ". Languages is absent");
			}
			else
				throw new ApplicationException("File " + fileName + " not found");
		}

		public string[] GetLanguageNames()
		{
			List<string> l = new List<string>();
			foreach (var lang in languages)
				l.Add(lang.Key);
			return l.ToArray();
		}

		public void SetLanguage(string name)
		{
            // An unknown name leaves lang null, so the previously selected language's settings
            // stay in place.
            languages.TryGetValue(name, out var lang);
			if (lang != null)
			{
				// Reset first so that any element this language lacks falls back to the sentinel
				// instead of keeping the last language's value.
				Clear();

				XmlNode node = lang.FirstChild;
				while (node != null)
				{
					switch (node.Name)
					{
					case "line-comment":
						foreach (XmlAttribute attr in node.Attributes)
							if (attr.Name == "begin")
							{
								lineComment = Correct(attr.Value);
								// Leaves the attribute loop; the break below leaves the switch.
								break;
							}
						break;
					case "multiline-comment":
						foreach (XmlAttribute attr in node.Attributes)
						{
							if (attr.Name == "begin")
								commentBegin = Correct(attr.Value);
							else if (attr.Name == "end")
								commentEnd = Correct(attr.Value);
						}
						break;
					case "preprocessor":
						foreach (XmlAttribute attr in node.Attributes)
						{
							if (attr.Name == "begin")
								preprocessorBegin = Correct(attr.Value);
							else if (attr.Name == "end")
								preprocessorEnd = Correct(attr.Value);
						}
						break;
					case "string":
						foreach (XmlAttribute attr in node.Attributes)
						{
							if (attr.Name == "begin")
								stringBegin = Correct(attr.Value);
							else if (attr.Name == "escape")
								stringEscape = Correct(attr.Value);
						}
						break;
					case "char":
						foreach (XmlAttribute attr in node.Attributes)
						{
							if (attr.Name == "begin")
								charBegin = Correct(attr.Value);
							else if (attr.Name == "escape")
								charEscape = Correct(attr.Value);
						}
						break;
					case "keywords":
						StringBuilder sb = new StringBuilder();

						// Any char at or below space (space, tab, newline, control chars)
						// separates words, and the length check skips runs of them, so "if
						// else\nwhile" gives if, else, while.
						foreach (char ch in node.InnerText)
							if (ch <= ' ')
							{
								if (sb.Length != 0)
								{
									AddKeyword(sb.ToString());
									sb.Length = 0;
								}
							}
							else
								sb.Append(ch);
						// Flushes the last word when the text does not end in whitespace.
						if (sb.Length != 0)
							AddKeyword(sb.ToString());
						break;
					}
					node = node.NextSibling;
				}
			}
		}

		public bool IsKeyword(string name)
		{
			// Exact match with the default string comparer, so case matters.
			return keywords.ContainsKey(name);
		}
	}
}
