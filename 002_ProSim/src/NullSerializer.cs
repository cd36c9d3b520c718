/// <summary>
/// A serializer whose ReadValue always returns zero, so it contributes no value bytes.
/// </summary>
internal class NullSerializer : DataRefSerializerBase
{
    internal NullSerializer()
    {
        RegistrationHub.Register(this, TypeIndexer.GetIndex(GetType(), this) + 1);
    }

    internal override int ReadValue(byte[] b)
    {
        return 0;
    }
}
