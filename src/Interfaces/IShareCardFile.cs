namespace talkingtarotcards.Interfaces
{
    public interface IShareCardFile
    {
        string Get();
    }
}
