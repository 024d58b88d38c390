/*
 * Page object used by Render: one public ArrayList, created empty.
 */
using System.Collections;

namespace agenda2
{
    public class PrintReport2DStrana
    {
        public ArrayList m_printObjekty;
        public PrintReport2DStrana()
        {
            m_printObjekty = new ArrayList();
        }
    }
}
