/*
 * A named list type holding EVVETIATimeZone entries, with no members of its own.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Inner
{
    public class ADCTimeZoneList : List<EVVETIATimeZone>
    {

    }
}
