/*
 * Declares a contract that fetches a batch's XML by its ID, and an enum of batch kinds.
 */
namespace AlreRen.BatchGenealogy.Client
{
    public interface IBatchXmlRequest
    {
        string GetBatchXml(string sBatchId);
    }

    public enum BatchType
    {
        Regular,
        Vial,
        Vat,
        Reactor,
        Flask,
        WaveBag
    }
}
