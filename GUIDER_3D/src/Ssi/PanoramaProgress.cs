/*
 * Copies a panorama estimate's total and completed image counts at construction; later changes to
 * the estimate do not show here.
 */
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace ProjectSally.Ssi
{
	public class PanoramaProgress
	{
		public int Total { get; private set; }
		public int Complete { get; private set; }
        public PanoramaProgress(IPanoramaEstimate estimate)
        {
            this.Total = estimate.ImagesTotal;
            this.Complete = estimate.ImagesCompleted;
		}
    }
}
