namespace VALLELOR.Imaging
{
    /// <summary>
    /// Image handed back by a camera
    /// </summary>
    public interface IImage
    {
    }
}
