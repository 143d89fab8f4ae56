namespace Briraria.Modeli
{
    /// <summary>
    /// A request that names one row by its Id.
    /// </summary>
    public interface IRequestWithId
    {
        int Id { get; set; }
    }
}
