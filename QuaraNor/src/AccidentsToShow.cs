/*
 * Lists the accident age ranges a user can choose to show.
 */
namespace QuaraNor
{
    public enum AccidentsToShow
    {
        Last3Months, Last6Months, LastYear, All
    }
}
