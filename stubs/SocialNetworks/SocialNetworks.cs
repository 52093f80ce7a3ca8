// Stand-in for the social sharing plug-in (SocialNetworks): ShareURL keeps what was shared, so
// that a test can read it. Nothing is posted.
using System.Collections.Generic;

public static class SocialNetworks
{
    public static readonly List<string> Shared = new List<string>();

    public static void ShareURL(string title, string url)
    {
        Shared.Add(title + " " + url);
    }
}
