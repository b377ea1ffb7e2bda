/*
 * Parses text to int, giving 0 for null, non-numeric or out-of-range input.
 */
namespace ZoomLa.Common
{
    public class DataConverter
    {
        public static int CLng(string input)
        {
            int result;
            return int.TryParse(input, out result) ? result : 0;
        }
    }
}
