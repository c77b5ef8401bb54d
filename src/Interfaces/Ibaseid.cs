namespace talkingtarotcards.Interfaces
{
    public interface Ibaseid
    {
        string Get();
    }
}
