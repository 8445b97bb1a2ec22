// Stand-in for the HOTween tweening plugin: tuning_change.cs imports these two namespaces and calls
// nothing from them.
namespace Holoville.HOTween { }
namespace Holoville.HOTween.Plugins { }
