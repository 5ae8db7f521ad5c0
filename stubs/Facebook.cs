// Stand-in for the Facebook SDK (namespace Facebook); not its code. MenuH.cs only says
// `using Facebook;` and calls nothing in it.
namespace Facebook { }
