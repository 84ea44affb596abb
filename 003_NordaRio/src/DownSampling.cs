/*
 * Image resampling method; zero turns down-sampling off, others name the filter.
 */
namespace NordaRio;

public enum DownSampling
{
    NoDownSampling = 0,
    BiLinear = 1,
    NearestNeighbor = 2,
    BiCubic = 3
}
