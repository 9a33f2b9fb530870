namespace SyreRen.USB
{
    /// <summary>
    /// Win32_USBControllerDevice: the USB controller and the device on it.
    /// </summary>
    public struct USBControllerDevice
    {
        public string Antecedent;
        public string Dependent;
    }
}
