/*
 * Supplies the relative path of the local HTML start page on Android.
 */
using talkingtarotcards.Interfaces;




namespace talkingtarotcards.Android.Objects
{
    public class BaseUrl : IBaseUrl
    {
        public string Get()
        {
            return "www/index.html";
        }
    }
}
