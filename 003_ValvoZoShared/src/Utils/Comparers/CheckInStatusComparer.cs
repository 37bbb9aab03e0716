/*
 * Orders check-in statuses for sorting as ACCEPTED, WAITING, DECLINED, then EXPIRED. Compare
 * returns a negative number when x belongs before y, so sorting [EXPIRED, ACCEPTED, WAITING]
 * yields [ACCEPTED, WAITING, EXPIRED].
 */
using ValvoZo.Shared.Entities.Enum.User;

namespace ValvoZo.Shared.Utils.Comparers
{
    public class CheckInStatusComparer : System.Collections.Generic.IComparer<CheckInStatusEnum>
    {
        public int Compare(CheckInStatusEnum x, CheckInStatusEnum y)
        {
            // Handling equality here lets each inner switch list only the other three ranked
            // statuses.
            if (x == y) return 0;

            switch (x)
            {
                // WAITING comes after ACCEPTED but before DECLINED and EXPIRED.
                case CheckInStatusEnum.WAITING:
                    switch (y)
                    {
                        case CheckInStatusEnum.DECLINED:
                        case CheckInStatusEnum.EXPIRED:
                            return -1;
                        case CheckInStatusEnum.ACCEPTED:
                            return 1;
                    }
                    // Reached only when y is outside the ranked statuses, and control falls to the
                    // value comparison below.
                    break;
                // ACCEPTED is first, so it precedes every other ranked status.
                case CheckInStatusEnum.ACCEPTED:
                    switch (y)
                    {
                        case CheckInStatusEnum.WAITING:
                        case CheckInStatusEnum.DECLINED:
                        case CheckInStatusEnum.EXPIRED:
                            return -1;
                    }
                    break;
                // DECLINED sits third: after WAITING and ACCEPTED, before EXPIRED.
                case CheckInStatusEnum.DECLINED:
                    switch (y)
                    {
                        case CheckInStatusEnum.WAITING:
                        case CheckInStatusEnum.ACCEPTED:
                            return 1;
                        case CheckInStatusEnum.EXPIRED:
                            return -1;
                    }
                    break;
                // EXPIRED is last among the ranked statuses.
                case CheckInStatusEnum.EXPIRED:
                    switch (y)
                    {
                        case CheckInStatusEnum.WAITING:
                        case CheckInStatusEnum.DECLINED:
                        case CheckInStatusEnum.ACCEPTED:
                            return 1;
                    }
                    break;
            }

            // Reached when either status is outside the four ranked ones (CANCELED): it is ordered by
            // its value, so it keeps a group of its own instead of tying with, and joining, another.
            return x.CompareTo(y);
        }
    }
}
