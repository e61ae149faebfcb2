/*
 * Sends PlayMaker global events, applies variables by UI event type and state name, and configures
 * and initializes FSMs.
 */
using PlayMaker;

interface IPlayMakerHost
{
    void SendFSMGlobalEvent(string fsmEvent, bool skipQueue);
    void ApplyVariable(UiEventType eventType, string stateName);
    void ConfigureFsm(PlayMakerFSM fsm, PlayMakerFSMConfig config);
    void InitializeFsm(PlayMakerFSM fsm);
}
