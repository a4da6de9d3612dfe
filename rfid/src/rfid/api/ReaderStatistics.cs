/*
 * Public class with no members; the backend's GetReaderStats takes it by ref.
 */
namespace rfid.api
{
    public class ReaderStatistics
    {
    }
}
