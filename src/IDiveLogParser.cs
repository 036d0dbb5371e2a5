/*
 * Defines a contract for converting raw dive log bytes into a DiveLog.
 */
using DiveLogModels;

namespace DiveLogParser {
	public interface IDiveLogParser {
		DiveLog GetDiveLog(byte[] logData);
	}
}
