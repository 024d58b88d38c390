/*
 * Thirty token kinds numbered 0 to 29. Six block kinds (FOR, HTML, ASSIGN, IF, INTFOR, COMMENT)
 * each have a matching END kind, IF also has ELSE, and TOKEN_OTHER comes last.
 */
namespace agenda2
{
	#region Enums

	public enum TokenType
	{
		TOKEN_FOR = 0,
		TOKEN_ENDFOR = 1,
		TOKEN_HTML = 2,
		TOKEN_ENDHTML = 3,
		TOKEN_INCLUDE = 4,
		TOKEN_ASK = 5,
		TOKEN_PROP = 6,
		TOKEN_VAR = 7,
		TOKEN_ASSIGN = 8,
		TOKEN_ENDASSIGN = 9,
		TOKEN_ASCFOOTER = 10,
		TOKEN_IF = 11,
		TOKEN_ELSE = 12,
		TOKEN_ENDIF = 13,
		TOKEN_GRAPH = 14,
		TOKEN_COUNT = 15,
		TOKEN_CONTROL = 16,
		TOKEN_INTFOR = 17,
		TOKEN_ENDINTFOR = 18,
		TOKEN_PHOTO = 19,
		TOKEN_PHOTOSRC = 20,
		TOKEN_DEBUG = 21,
		TOKEN_NOW = 22,
		TOKEN_CONTINUE = 23,
		TOKEN_BREAK = 24,
		TOKEN_ICON = 25,
		TOKEN_COMMENT = 26,
		TOKEN_ENDCOMMENT = 27,
		TOKEN_FUNC = 28,
		TOKEN_OTHER = 29
	}

	#endregion Enums
}
