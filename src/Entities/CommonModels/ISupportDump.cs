/*
 * Lets a model append its own text form to a shared StringBuilder.
 */
using System.Text;

namespace Elrolor.DataHub.Entities
{
    public interface ISupportDump
    {
        void Dump(StringBuilder outSb);
    }
}
