/*
 * Names the UI kinds, from avodaBeahrayout through insurance, plus none.
 */
namespace QuaraNor
{
    public enum UiType
    {
        avodaBeahrayout, captureBefore, carPool, garage, appraiser, rental, supplier, insurance, none
    }
}
