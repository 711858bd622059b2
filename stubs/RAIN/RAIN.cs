// Stand-in for the RAIN AI package: movementForward.cs imports these three namespaces and uses
// nothing in them. C# needs a type in a namespace for it to exist; these types do nothing.
namespace RAIN.BehaviorTrees
{
	static class StandIn
	{
	}
}

namespace RAIN.Action
{
	static class StandIn
	{
	}
}

namespace RAIN.Core
{
	static class StandIn
	{
	}
}
