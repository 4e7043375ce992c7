namespace QuanoRa
{
    /// <summary>
    /// What every clause settings screen is to its controller; ITestSettingViewer extends it.
    /// </summary>
    public interface ViewerBase
    {
    }
}
