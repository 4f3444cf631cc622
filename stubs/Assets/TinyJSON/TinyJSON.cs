// Stand-in for the TinyJSON library: the game only imports its namespace.
namespace TinyJSON { }
