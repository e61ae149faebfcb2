// Stand-in for the Photon client library's Hashtable (ExitGames.Client.Photon.Hashtable): the
// table that Photon properties travel in.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public sealed class Hashtable : Dictionary<object, object>
    {
    }
}
