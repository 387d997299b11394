namespace RensaFen
{
    /// <summary>
    /// Addresses of the vendor's pages; each tells the page whether the copy runs on a trial
    /// licence.
    /// </summary>
    public static class ApplicationUrls
    {
        public static string GetSupportUrl(bool trial)
        {
            return "http://vendor.example/support.php?trial=" + (trial ? "1" : "0");
        }

        public static string GetFeedbackUrl(bool trial)
        {
            return "http://vendor.example/feedback.php?trial=" + (trial ? "1" : "0");
        }
    }
}
