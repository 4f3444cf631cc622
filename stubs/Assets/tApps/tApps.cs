// Stand-in for the tApps plugin: the game only imports its namespace.
namespace tApps { }
