/*
 * Splits template text into a flat list of tokens and classifies each one. A brace-delimited span
 * with no other opening brace inside it becomes its own element, and the text between such spans
 * becomes plain elements. Each Token then reads the command word before the first colon and keeps
 * the rest as an argument array. Unknown commands and plain text both become TOKEN_OTHER.
 */
using System;
using System.Collections;

namespace agenda2
{
	/// Class the hold's a token inside a file
	public class Token
	{
		/// <summary>
		/// Raw slice of the input, braces included, so that joining every token's text in order
		/// gives back the original input.
		/// </summary>
		public string	text;
		public TokenType	type;
		public string[]	args;

		public Token(string text)
		{
			this.text = text;
			this.type = ParseToken(text, out args);
		}
		public override string ToString()
		{
			return text;
		}
		/// Parses the token and returns information about it
		private TokenType ParseToken(string Token, out string[] TokenArgs)
		{
			// A span is a command only if it both starts with { and ends with }; anything else,
			// including an unclosed "{a", is plain text.
			if (Token.StartsWith(@"{") && Token.EndsWith(@"}"))
			{
				int i = Token.IndexOf(":");
				string	Comm;
				if (i == -1)
				{
					Comm = Token.Substring(1, Token.Length-2);
					TokenArgs = null;
				}
				else
				{
					// For "{for:a;b}" the colon is at index 4, which gives Comm "for" and the args
					// "a;b" split on HTML_Export.CHAR_SEMICOLON.
					Comm = Token.Substring(1, i - 1);
					TokenArgs = Token.Substring(i+1, Token.Length - i - 2).Split(HTML_Export.CHAR_SEMICOLON);
				}
				// Matching is on the lowercased word, so "{FOR}" and "{for}" give the same type.
				switch (Comm.ToLower())
				{
					case "for":
						return TokenType.TOKEN_FOR;
					case "endfor":
						return TokenType.TOKEN_ENDFOR;
					case "var":
						return TokenType.TOKEN_VAR;
					case "ask":
						return TokenType.TOKEN_ASK;
					case "prop":
						return TokenType.TOKEN_PROP;
					case "html":
						return TokenType.TOKEN_HTML;
					case "endhtml":
						return TokenType.TOKEN_ENDHTML;
					case "include":
						return TokenType.TOKEN_INCLUDE;
					case "assign":
						return TokenType.TOKEN_ASSIGN;
					case "endassign":
						return TokenType.TOKEN_ENDASSIGN;
					case "ascfooter":
						return TokenType.TOKEN_ASCFOOTER;
					case "if":
						return TokenType.TOKEN_IF;
					case "else":
						return TokenType.TOKEN_ELSE;
					case "endif":
						return TokenType.TOKEN_ENDIF;
					case "graph":
						return TokenType.TOKEN_GRAPH;
					case "count":
						return TokenType.TOKEN_COUNT;
					case "control":
						return TokenType.TOKEN_CONTROL;
					case "intfor":
						return TokenType.TOKEN_INTFOR;
					case "endintfor":
						return TokenType.TOKEN_ENDINTFOR;
					case "photo":
						return TokenType.TOKEN_PHOTO;
					case "photosrc":
						return TokenType.TOKEN_PHOTOSRC;
					case "debug":
						return TokenType.TOKEN_DEBUG;
					case "now":
						return TokenType.TOKEN_NOW;
					case "continue":
						return TokenType.TOKEN_CONTINUE;
					case "break":
						return TokenType.TOKEN_BREAK;
					case "icon":
						return TokenType.TOKEN_ICON;
					case "comment":
						return TokenType.TOKEN_COMMENT;
					case "endcomment":
						return TokenType.TOKEN_ENDCOMMENT;
					case "func":
						return TokenType.TOKEN_FUNC;
					default:
						return TokenType.TOKEN_OTHER;
				}
			}
			else
			{
				// Plain text never has arguments; args is null here and for commands without a
				// colon.
				TokenArgs = null;
				return TokenType.TOKEN_OTHER;
			}
		}
		/// Tokenizes text into single parts
		public static ArrayList Tokenize(string FileContents)
		{
			ArrayList tokenList = new ArrayList();
			int index = 0;
			while (index < FileContents.Length)
			{
				int nextTokenStart, nextBraceStart;

				// The search starts after index so that a brace at index itself is not found as
				// the next one; when there is none, the end of the text is used.
				if (index + 1 < FileContents.Length) 
				{
					nextBraceStart = FileContents.IndexOf("{", index + 1);
					if (nextBraceStart == -1)
						nextBraceStart = FileContents.Length;
				}
				else
					nextBraceStart = FileContents.Length;

				// For "ab{x}cd" the result is "ab", "{x}" and "cd"; for "{a{b}" the first } comes
				// after the second {, which gives "{a" and "{b}".
				if (FileContents[index] == '{') 
				{
					// z closing brace - je to token
					int nextTokenEnd = FileContents.IndexOf("}", index);
					if (nextTokenEnd == -1)
						// bez closing brace - neni to token
						nextTokenStart = FileContents.Length;
					else if (nextTokenEnd < nextBraceStart)
						// s vlastnym closing brace, nie nestovanym - najdeny token
						nextTokenStart = nextTokenEnd + 1;
					else 
						// s closing brace, ale nestovanym
						// nova zlozena zatvorka - neni to token
						nextTokenStart = nextBraceStart;
				}
				else	
					// nie je to token
					nextTokenStart = nextBraceStart;

				// nextTokenStart is always greater than index, so each pass consumes at least one
				// character and the loop ends; empty input returns an empty list.
				string Element = FileContents.Substring(index, nextTokenStart - index);
				index = nextTokenStart;
				tokenList.Add(new Token(Element));
			}
			return tokenList;
		}
	}
}
