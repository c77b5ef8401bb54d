namespace talkingtarotcards.Interfaces
{
    public interface IBaseUrl
    {
        string Get();
    }
}
