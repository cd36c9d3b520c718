internal class CodeApplier
{
    private Tier code;

    internal Tier Code { get { return code; } private set { code = value; } }

    internal CodeApplier ApplyCode(byte[] b)
    {
        int offset = 4;
        Code = (Tier)b[offset]; ++offset;
        return this;
    }
}
