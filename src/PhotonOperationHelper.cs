/*
 * Two Photon helpers. One reads a string-to-hashtable dictionary from a response at the given
 * parameter key, parses it into cube type info and wraps the result read-only. The other builds a
 * request with the given operation code and an empty parameter dictionary.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.DataStructures;

    static class PhotonOperationHelper
    {
        internal static ReadOnlyDictionary<CubeTypeID, CubeTypeInfo> ParseCubeTypes(OperationResponse baseInfusionProgressionResponse, byte dataByteLocationInDict)
        {
            // The cast throws if the value stored at that key is of a different type.
            var baseInfusionProgressionData = (Dictionary<string, Hashtable>)baseInfusionProgressionResponse.Parameters[dataByteLocationInDict];
            var baseCubeTypeIDToInfusionLadder = CubeTypeParser.Parse(baseInfusionProgressionData);
            return new ReadOnlyDictionary<CubeTypeID, CubeTypeInfo>(baseCubeTypeIDToInfusionLadder);
        }

        internal static OperationRequest CreateRequest(byte operationCode)
        {
            var operationWithNoData = new OperationRequest();
            operationWithNoData.OperationCode = operationCode;
            // The dictionary is created here so callers can add parameters without making one.
            operationWithNoData.Parameters = new Dictionary<byte, object>();
            return operationWithNoData;
        }
    }
