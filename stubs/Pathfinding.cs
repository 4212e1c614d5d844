// Stand-in for the A* Pathfinding asset for Unity: the scripts say `using Pathfinding;` and use none
// of its members, so the namespace is empty.
namespace Pathfinding
{
}
