namespace WebIO_TM
{
    internal class CHUCdata
    {
        public string sH;  // uppercase as sent form Webio
    }
}
