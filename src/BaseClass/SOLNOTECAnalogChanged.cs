/*
 * Callback type carrying a new unsigned 16-bit analog value, from 0 to 65535.
 */
namespace SOLNOTEC.BaseClass {
  public delegate void SOLNOTECAnalogChanged(ushort value);
}
