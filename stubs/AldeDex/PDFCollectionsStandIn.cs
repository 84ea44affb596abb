/*
 * Stand-ins for the collection objects of the SybeNo PDF printer's COM server (coclasses
 * PDFRecipientsCollectionClass, PDFCertificateCollectionClass and their enumerator
 * SPEnumVariantDClass), which is not on this machine. The collections keep what is added, indexed
 * from 0; finding by issuer and serial number and verifying need the certificates behind the
 * items, which the stand-in does not have, so those calls throw NotSupportedException.
 */
namespace Interop.AldeDex;

using System;
using System.Collections;
using System.Collections.Generic;

public class PDFRecipientsCollectionStandIn : PDFRecipientsCollection
{
    private readonly List<PDFRecipient> items = new();

    public IEnumerator GetEnumerator() => new SPEnumVariantDStandIn(items, 0);

    public void Add(PDFRecipient newRecipientParam) => items.Add(newRecipientParam);

    public PDFRecipient ItemByIndex(int indexParam) => items[indexParam];

    public void RemoveByIndex(int indexParam) => items.RemoveAt(indexParam);

    public void RemoveAll() => items.Clear();

    public void UpdateByIndex(int indexParam, PDFRecipient modifiedRecipientParam) => items[indexParam] = modifiedRecipientParam;

    public PDFRecipient ItemByIssuerSerialNumber(object issuerParam, object serialNumberParam) => throw PDFCertificateStandIn.NoCertificate();

    public void RemoveByIssuerSerialNumber(object issuerParam, object serialNumberParam) => throw PDFCertificateStandIn.NoCertificate();

    public int Verify(bool onlyNewRecipientsParam, out short conditionFlagParam) => throw PDFCertificateStandIn.NoCertificate();
}

public class PDFCertificateCollectionStandIn : PDFCertificateCollection
{
    private readonly List<PDFCertificate> items = new();

    public IEnumerator GetEnumerator() => new SPEnumVariantDStandIn(items, 0);

    /// <summary>The item must be a PDFCertificate; the key names it in the component's collection and is not kept.</summary>
    public void Add(object itemParam, object keyParam) => items.Add((PDFCertificate)itemParam);

    public PDFCertificate ItemByIndex(int indexParam) => items[indexParam];

    public int Verify(bool onlyNewCertificatesParam, out short conditionFlagParam) => throw PDFCertificateStandIn.NoCertificate();
}

/// <summary>Enumerates a collection's items, both as IEnumVARIANT and as the IEnumerator that foreach uses.</summary>
public class SPEnumVariantDStandIn : SPEnumVariantD, IEnumerator
{
    private readonly IList items;
    private int next;

    public SPEnumVariantDStandIn() : this(Array.Empty<object>(), 0)
    {
    }

    internal SPEnumVariantDStandIn(IList items, int next) => (this.items, this.next) = (items, next);

    public object Current { get; private set; }

    public bool MoveNext()
    {
        Current = next < items.Count ? items[next] : null;
        return next++ < items.Count;
    }

    /// <summary>One item comes back as itself, several as an array.</summary>
    public void Next(uint celt, ref object rgvar, out uint pceltFetched)
    {
        var fetched = new List<object>();
        while (fetched.Count < celt && MoveNext())
        {
            fetched.Add(Current);
        }
        pceltFetched = (uint)fetched.Count;
        rgvar = celt == 1 ? Current : fetched.ToArray();
    }

    public void Skip(uint celt) => next = (int)Math.Min(items.Count, next + celt);

    public void Reset() => next = 0;

    public void Clone(out IEnumerator ppenum) => ppenum = new SPEnumVariantDStandIn(items, next);
}
