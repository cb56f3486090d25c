namespace CalroVex.CommonComponents.General
{
    /// <summary>
    /// An object that can overwrite its own values with those of another instance.
    /// </summary>
    public interface IDeepCopyableFrom
    {
        void CopyFrom(object o);
    }
}
