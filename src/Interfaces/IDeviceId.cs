namespace talkingtarotcards.Interfaces
{
    public interface IDeviceId
    {
        string Get();
    }
}
