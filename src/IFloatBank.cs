/// <summary>
/// Two floats and a flag, each with a setter and getter, plus a Recalculate call.
/// </summary>
interface IFloatBank
{
    void SetFloatA(float value);
    float GetFloatA();
    void SetFloatB(float value);
    float GetFloatB();
    void SetFlag(bool value);
    bool GetFlag();
    void Recalculate();
}
