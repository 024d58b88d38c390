/*
 * Single-method interface whose implementers turn an ExportInfo into a returned string.
 */
namespace agenda2
{
	public interface MyExportableDocument
	{
		string Export(ExportInfo exportInfo);
	}
}
