/*
 * Numbers timetable event kinds from 1, so MTY is 2 and DIV is 5.
 */
using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    public enum TimeTableEventType
    {
        CPN = 1,
        MTY,
        CALL,
        CONV,
        DIV
    }
}
