/*
 * Banner states for objective comments: Invisible = 0 is the default, then Accept = 1 and Decline
 * = 2.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Development
{
    public enum ObjectiveCommentBannerStatusEnum
    {
        Invisible,
        Accept,
        Decline
    }
}
