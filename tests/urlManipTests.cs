using webSubmit;
using Xunit;

public class urlManipTests
{
    readonly urlManip uM = new urlManip();

    [Fact]
    public void Domains_keep_or_drop_www()
    {
        Assert.Equal("www.a.example", uM.ExtractDomain("http://www.a.example:8080/x/y.html?q=1"));
        Assert.Equal("a.example", uM.ExtractDomainName("http://www.a.example/x"));
        Assert.Equal("b.example", uM.ExtractDomainName("https://b.example"));
    }

    [Fact]
    public void Query_strings_and_trailing_slashes_are_dropped()
    {
        Assert.Equal("http://a.example/x.php", uM.remQueryString("http://a.example/x.php?id=1&b=2"));
        Assert.Equal("http://a.example/x", uM.stripSlashes("http://a.example/x//"));
        // A URL with no trailing slash comes back unchanged.
        Assert.Equal("http://a.example", uM.stripSlashes("http://a.example"));
    }

    [Fact]
    public void A_query_string_gives_the_url_it_carries_or_http()
    {
        Assert.Equal("http://d.example/", uM.getURLfromQueryString("http://a.example/out.php?id=4&url=http%3A%2F%2Fd.example%2F"));
        Assert.Equal("https://d.example/x", uM.getURLfromQueryString("http://a.example/go?https://d.example/x"));
        Assert.Equal("http://", uM.getURLfromQueryString("http://a.example/page.php?id=4"));
        Assert.Equal("http://", uM.getURLfromQueryString("http://a.example/page.html"));
    }
}
