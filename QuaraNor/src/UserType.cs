/*
 * User categories, from garage through mokedNezek, with unknown among them.
 */
namespace QuaraNor
{
    public enum UserType
    {
        garage, appraiser,mekhonaot, rental,supplier,insurance,unknown, mokedNezek
    }
}
