namespace talkingtarotcards.Interfaces
{
    public interface IShareSpread
    {
        string Get();
    }
}
