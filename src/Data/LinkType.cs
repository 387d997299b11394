/*
 * Sorts a found link into one of eight fixed categories by searching its lower-cased URL for known
 * substrings, then falls back to keywords in the page text. The categories are shared singleton
 * instances, so results are compared by reference and shown through ToString.
 */
namespace RensaFen.Data
{
    public class LinkType
    {
        /// <summary>
        /// Other is the "no match" value. Parse tests for it by reference with ==, which works
        /// because the constructor is private and no other instance can exist.
        /// </summary>
        public static readonly LinkType Other = new LinkType("Other");
        public static readonly LinkType Blog = new LinkType("Blog");
        public static readonly LinkType SocialBookmark = new LinkType("Social Bookmark");
        public static readonly LinkType Profile = new LinkType("Profile");
        public static readonly LinkType Forum = new LinkType("Forum");
        public static readonly LinkType Article = new LinkType("Article");
        public static readonly LinkType Directory = new LinkType("Directory");
        public static readonly LinkType PressRelease = new LinkType("Press Release");

        private readonly string _type;

        private LinkType(string type)
        {
            _type = type;
        }

        public static LinkType Parse(string text, string url = "")
        {
            LinkType linkType = Other;
            // With the default empty url, all URL tests are skipped and only the text decides.
            if (url != "")
            {
                url = url.ToLower();
                // Each test but the "http://blog" one is "> 0", so a match at position 0 is ignored.
                if (url.IndexOf("submit.php") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("bookmark") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("#comment") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("blogspot") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("wordpress") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("/blogs/") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("/blog/") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("/archives/") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("http://blog") >= 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("/entry/") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("#trackback") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("story.php") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("stories.php") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("delicio") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("/tag/") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("/tags/") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("user.php") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("users/") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("/user/") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("/people") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("stories.php") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("upcoming.php") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("showtopic.php") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("showthread.php") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("viewthread.php") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("viewtopic.php") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("/forum") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("forums") > 0)
                {
                    linkType = Forum;
                }
                if (url.IndexOf("/story/") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("/keyword/") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("/search/") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("/stories/") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("/articles/") > 0)
                {
                    linkType = Article;
                }
                if (url.IndexOf("/post/") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("#coment") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("#yvcomment") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("#comment") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("/article/") > 0)
                {
                    linkType = Article;
                }
                if (url.IndexOf("/story?") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("buk-mark") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("bookmark") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("disqus") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("reddit") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("digg") > 0)
                {
                    linkType = SocialBookmark;
                }
                if (url.IndexOf("profile") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("member") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("showuser") > 0)
                {
                    linkType = Profile;
                }
                if (url.IndexOf("add_link") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("directory") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("dir.com") > 0)
                {
                    linkType = Directory;
                }
                if (url.IndexOf("/detail/") > 0)
                {
                    linkType = Directory;
                }
                // Year strings match anywhere after the first character, including inside longer
                // numbers or paths.
                if (url.IndexOf("2011") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("2012") > 0)
                {
                    linkType = Blog;
                }
                if (url.IndexOf("2013") > 0)
                {
                    linkType = Blog;
                }
                // Being the last test, "thread" overrides every earlier match, so any URL that
                // contains it ends as Forum.
                if (url.IndexOf("thread") > 0)
                {
                    linkType = Forum;
                }
                if (linkType == Other)
                {
                    // A URL shorter than 10 characters gets -1 here, which skips the host check.
                    int idx = url.Length < 10 ? -1 : url.IndexOf("/", 10);
                    if (idx > 0)
                    {
                        if (url.Substring(0, idx).IndexOf("article") > 0)
                        {
                            linkType = Article;
                        }
                    }
                }
            }

            // Page text is used only when the URL gave no category. Here text must not be null.
            // These tests also run in order with the last match winning, so text holding both
            // "post comment" and "press release" ends as PressRelease.
            if (linkType == Other)
            {
                text = text.ToLower();
                if (text.Contains("post reply") || text.Contains("post comment") || text.Contains("post a reply") ||
                    text.Contains("add reply") || text.Contains("add comment") || text.Contains("submit comment") ||
                    text.Contains("submit reply") || text.Contains("add a comment") || text.Contains("leave comment") ||
                    text.Contains("post comments"))
                {
                    linkType = Blog;
                }
                if (text.Contains("add site") || text.Contains("add url") || text.Contains("submit site") ||
                    text.Contains("submit link ") || text.Contains("add link") || text.Contains("submit url") ||
                    text.Contains("add your site"))
                {
                    linkType = Directory;
                }
                if (text.Contains("wordpress"))
                {
                    linkType = Blog;
                }
                // Both words must appear somewhere in the text; either one alone does not count.
                if (text.Contains("vote") && text.Contains("bury"))
                {
                    linkType = SocialBookmark;
                }
                if (text.Contains("press release"))
                {
                    linkType = PressRelease;
                }
                if (text.Contains("classified ads"))
                {
                    linkType = Directory;
                }
            }
            return linkType;
        }

        public override string ToString()
        {
            return _type;
        }
    }
}
