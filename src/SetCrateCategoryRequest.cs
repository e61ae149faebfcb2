/*
 * Photon request that sends a crate category to the social service. The category is sent as the
 * enum member's name under one parameter key. The response is only logged.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Request to the social service for the given crate category.
/// </summary>
sealed class SetCrateCategoryRequest : PhotonRequest, Svelto.ServiceLayer.IServiceRequest<int>
{
    // category of the crate
    int _category;

    public SetCrateCategoryRequest() : base(StringTable2.GetString(302672491), StringTable2.GetString(302734543), 0)
    {

    }

    /// <summary>
    /// Until this is called, _category is 0.
    /// </summary>
    public void Inject(int category)
    {
        _category = category;
    }

    protected override byte GetOperationCode()
    {
        return 74;
    }

    protected override ExitGames.Client.Photon.OperationRequest CreateRequest()
    {
        var request = new ExitGames.Client.Photon.OperationRequest();
        request.OperationCode = GetOperationCode();
        request.Parameters = new Dictionary<byte, object>()
            {
                { 0x56, ((Loot.CrateCategory)_category).ToString() },
            };

        return request;
    }

    protected override void HandleResponse(ExitGames.Client.Photon.OperationResponse response)
    {
        // Logs a fixed message and reads nothing from the response.
        Utility.Console.Log("GetHoardPodsRequest::_Answer: Got store crate count.");
    }
}
