/*
 * Enumerates eight data-type tags: six integer kinds and two array kinds.
 */
namespace BxChSpy.Model
{
	public enum EDataType
	{
		Int8_t,
		UInt8_t,
		Int16_t,
		UInt16_t,
		Int32_t,
		UInt32_t,
		FixedArray,
		VariableArray,
	}
}
