internal partial class Module1 {
    /// <summary>
    /// Frees the buffer whose address is stored at offset 40 and zeroes that field and the field at
    /// offset 0. bDelete picks how the buffer is released: true hands it to nfs, false to
    /// CoTaskMemFree. The field at offset 0 is cleared even when no buffer was held.
    /// </summary>
    internal static unsafe void RELEASE_REG_ELF_TICKET_EMISSAO_NFE_ARRAY_NFSNFEPS(tagREG_ELF_TICKET_EMISSAO_NFE_ARRAY_NFSNFEPS* reg, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bDelete) {
        uint buffer = (uint)(*(int*)((nint)reg + 40));
        if (buffer != 0u) {
            // Both branches zero the address after releasing it, so a repeated call reads zero and
            // releases nothing.
            if (bDelete) {
                nfs(buffer);
                *(int*)((nint)reg + 40) = 0;
            } else {
                CoTaskMemFree(buffer);
                *(int*)((nint)reg + 40) = 0;
            }
        }
        *(int*)reg = 0;
    }
    /// <summary>
    /// Releases every COM task-memory buffer held by the record and zeroes each address with its
    /// paired field near the start of the record. The buffer at 1580 pairs with offset 8, 1584 with
    /// 12, 1588 with 16, 1592 with 20, 1596 with 24, 1600 with 28, 1576 with 4 and 1604 with 32.
    /// The paired fields are cleared even when their address is already zero.
    /// </summary>
    internal static unsafe void RELEASE_REG_EVENTONF_INFEVENTO_NFSNFEPS(tagREG_EVENTONF_INFEVENTO_NFSNFEPS* pReg) {
        tagREG_EVENTONF_DETEVENTO_CCE_NFSNFEPS* detEvento;
        int offset, index;
        uint seventh, sixth, fifth, fourth, third, detBuffer, second;
        uint first = (uint)(*(int*)((nint)pReg + 1580));
        if (first != 0u) {
            CoTaskMemFree(first);
            *(int*)((nint)pReg + 1580) = 0;
        }
        *(int*)((nint)pReg + 8) = 0;
        second = (uint)(*(int*)((nint)pReg + 1584));
        if (second != 0u) {
            CoTaskMemFree(second);
            *(int*)((nint)pReg + 1584) = 0;
        }
        *(int*)((nint)pReg + 12) = 0;
        // The address at 1588 points to an array of 1320-byte records whose count is read from
        // offset 16. Each record's own buffer must be freed before the array block itself, because
        // once the block is freed those inner addresses can no longer be read.
        if (*(int*)((nint)pReg + 1588) != 0) {
            index = 0;
            if (0 < *(int*)((nint)pReg + 16)) {
                // offset advances 1320 bytes per record, so record 2 starts at base + 2640. The
                // count is read again on every pass rather than cached.
                offset = 0;
                do {
                    detEvento = (tagREG_EVENTONF_DETEVENTO_CCE_NFSNFEPS*)(offset + *(int*)((nint)pReg + 1588));
                    // Each inner record keeps a buffer address at 1312 and its paired field at
                    // 1304. Both are cleared so the record no longer refers to freed memory.
                    detBuffer = (uint)(*(int*)((nint)detEvento + 1312));
                    if (detBuffer != 0u) {
                        CoTaskMemFree(detBuffer);
                        *(int*)((nint)detEvento + 1312) = 0;
                    }
                    *(int*)((nint)detEvento + 1304) = 0;
                    index = index + 1;
                    offset = offset + 1320;
                } while (index < *(int*)((nint)pReg + 16));
            }
            CoTaskMemFree((uint)(*(int*)((nint)pReg + 1588)));
            *(int*)((nint)pReg + 1588) = 0;
        }
        *(int*)((nint)pReg + 16) = 0;
        third = (uint)(*(int*)((nint)pReg + 1592));
        if (third != 0u) {
            CoTaskMemFree(third);
            *(int*)((nint)pReg + 1592) = 0;
        }
        *(int*)((nint)pReg + 20) = 0;
        fourth = (uint)(*(int*)((nint)pReg + 1596));
        if (fourth != 0u) {
            CoTaskMemFree(fourth);
            *(int*)((nint)pReg + 1596) = 0;
        }
        *(int*)((nint)pReg + 24) = 0;
        fifth = (uint)(*(int*)((nint)pReg + 1600));
        if (fifth != 0u) {
            CoTaskMemFree(fifth);
            *(int*)((nint)pReg + 1600) = 0;
        }
        *(int*)((nint)pReg + 28) = 0;
        sixth = (uint)(*(int*)((nint)pReg + 1576));
        if (sixth != 0u) {
            CoTaskMemFree(sixth);
            *(int*)((nint)pReg + 1576) = 0;
        }
        *(int*)((nint)pReg + 4) = 0;
        seventh = (uint)(*(int*)((nint)pReg + 1604));
        if (seventh != 0u) {
            CoTaskMemFree(seventh);
            *(int*)((nint)pReg + 1604) = 0;
        }
        *(int*)((nint)pReg + 32) = 0;
    }
    /// <summary>
    /// Releases a record that holds an array of 4064-byte event records, at 4584 with its count at
    /// 4564, plus four plain buffers. Each event record is released through
    /// RELEASE_REG_EVENTONF_INFEVENTO_NFSNFEPS before the array block is freed. Every address is
    /// zeroed and every paired field cleared, so a repeated call frees nothing.
    /// </summary>
    internal static unsafe void RELEASE_REG_NFECONSULTANF_RET_NFSNFEPS(tagREG_NFECONSULTANF_RET_NFSNFEPS* pReg) {
        int offset, index;
        if (*(int*)((nint)pReg + 4584) != 0) {
            index = 0;
            // The do-while sits behind this count check, so a zero or negative count frees only
            // the array block. Element i is found at base + i * 4064; element 2, for example, is
            // at base + 8128.
            if (0 < *(int*)((nint)pReg + 4564)) {
                offset = 0;
                do {
                    RELEASE_REG_EVENTONF_INFEVENTO_NFSNFEPS((tagREG_EVENTONF_INFEVENTO_NFSNFEPS*)(offset + *(int*)((nint)pReg + 4584)));
                    index = index + 1;
                    offset = offset + 4064;
                } while (index < *(int*)((nint)pReg + 4564));
            }
            CoTaskMemFree((uint)(*(int*)((nint)pReg + 4584)));
            *(int*)((nint)pReg + 4584) = 0;
        }
        *(int*)((nint)pReg + 4564) = 0;
        uint fourth, third, second;
        // The four remaining buffers pair as follows: 4576 with 4556, 4580 with 4560, 4588 with
        // 4568 and 4592 with 4572.
        uint first = (uint)(*(int*)((nint)pReg + 4576));
        if (first != 0u) {
            CoTaskMemFree(first);
            *(int*)((nint)pReg + 4576) = 0;
        }
        *(int*)((nint)pReg + 4556) = 0;
        second = (uint)(*(int*)((nint)pReg + 4580));
        if (second != 0u) {
            CoTaskMemFree(second);
            *(int*)((nint)pReg + 4580) = 0;
        }
        *(int*)((nint)pReg + 4560) = 0;
        third = (uint)(*(int*)((nint)pReg + 4588));
        if (third != 0u) {
            CoTaskMemFree(third);
            *(int*)((nint)pReg + 4588) = 0;
        }
        *(int*)((nint)pReg + 4568) = 0;
        fourth = (uint)(*(int*)((nint)pReg + 4592));
        if (fourth != 0u) {
            CoTaskMemFree(fourth);
            *(int*)((nint)pReg + 4592) = 0;
        }
        *(int*)((nint)pReg + 4572) = 0;
    }
    internal static unsafe void ReleaseException(CException* self) {
    }
    /// <summary>
    /// Passes the day, month and year to npg and returns the same pointer, so the call can be
    /// chained.
    /// </summary>
    internal static unsafe CWKDma* InitWKDma(CWKDma* self, ushort iDia, ushort iMes, ushort iAno) {
        npg(self, iDia, iMes, iAno);
        return self;
    }
    internal static unsafe void DestroyHashTable(std.vv* self) {
        mtu((std.vw*)self);
    }
    /// <summary>
    /// Tears down the replicated NF-e issuing service. It first calls DeregisterEventSource on the
    /// Windows event-log handle stored at offset 380. It then handles the hash structure at offset
    /// 344: mtx is called on its part at +4, then mub with 8. Last, okh runs on the
    /// CCEBaseParaRotinas base, and its return value is passed back to the caller.
    /// </summary>
    internal static unsafe int DestroyEmissaoNFeServicoReplicado(CEmissaoNFeServicoReplicado* self) {
        DeregisterEventSource(*(int*)((nint)self + 380));
        std.vw* eventMap = (std.vw*)((nint)self + 344);
        mtx((std.vy*)((nint)eventMap + 4));
        mub(eventMap, 8u);
        return okh((CCEBaseParaRotinas*)self);
    }
    /// <summary>
    /// Wraps each file of afi in a new CWKRadarXMLData, keeping the input order. A file is skipped
    /// when mrr(self) is true, or when it still reads as locked after the retry loop. Because
    /// &amp;&amp; short-circuits, the lock probe runs only while mrr(self) is false. An empty array
    /// gives an empty list.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<CWKRadarXMLData> BuildFileList(CEmissaoNFeServicoReplicado* self, System.IO.FileInfo[] afi) {
        int index;
        CWKRadarXMLData item;
        System.IO.FileInfo file;
        System.Collections.Generic.List<CWKRadarXMLData> result = new System.Collections.Generic.List<CWKRadarXMLData>();
        index = 0;
        if (0 < afi.Length) {
            do {
                file = afi[index];
                if (!mrr(self) && !IsFileLockedWithRetry(self, file.FullName)) {
                    item = new CWKRadarXMLData();
                    item.m_fi = file;
                    result.Add(item);
                }
                index = index + 1;
            } while (index < afi.Length);
        }
        return result;
    }
    /// <summary>
    /// Returns null for null input. Otherwise it copies the list to an array and sorts the copy
    /// with OrdenaProcessosPorLote, so the caller's list keeps its order. It then rebuilds a new
    /// list in sorted order.
    /// </summary>
    internal static unsafe System.Collections.Generic.List<CWKRadarXMLData> SortFileList(CEmissaoNFeServicoReplicado* self, System.Collections.Generic.List<CWKRadarXMLData> ListaArquivosEmProcessamento) {
        if (ListaArquivosEmProcessamento == null) {
            return null;
        }
        int index;
        CWKRadarXMLData[] items;
        CWKRadarXMLData item;
        System.Collections.Generic.List<CWKRadarXMLData> result = new System.Collections.Generic.List<CWKRadarXMLData>();
        items = ListaArquivosEmProcessamento.ToArray();
        System.Array.Sort<CWKRadarXMLData>(items, new OrdenaProcessosPorLote());
        index = 0;
        if (0 < items.Length) {
            do {
                item = items[index];
                // mrr(self) is checked for each item. Items met while it is true are disposed and
                // dropped instead of being added, so the caller receives only the items that were
                // not disposed.
                if (mrr(self)) {
                    if (item != null) {
                        ((System.IDisposable)item).Dispose();
                    }
                } else {
                    result.Add(item);
                }
                index = index + 1;
            } while (index < items.Length);
        }
        return result;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareDigestValues(CEmissaoNFeServicoReplicado* self, CWKRadarXMLData ctrl, ref string sDigestValue1, ref string sDigestValue2) {
        sDigestValue1 = string.Empty;
        sDigestValue2 = string.Empty;
        // The root name picks the XPath used for the protocol digest. Only retConsReciNFe,
        // retConsSitNFe and retEnviNFe are recognised. Any other root leaves protDigest null, so
        // sDigestValue2 stays empty.
        System.Xml.XmlNode root = mla(ctrl.m_xmlDoc).FirstChild;
        System.Xml.XmlNode protDigest = null;
        if (string.Compare(root.Name, "retConsReciNFe") == 0) {
            protDigest = nas(root.OuterXml, "NFe", kbp(), "/descendant::NFe:retConsReciNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
        } else if (string.Compare(root.Name, "retConsSitNFe") == 0) {
            protDigest = nas(root.OuterXml, "NFe", kbp(), "/descendant::NFe:retConsSitNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
        } else if (string.Compare(root.Name, "retEnviNFe") == 0) {
            protDigest = nas(root.OuterXml, "NFe", kbp(), "/descendant::NFe:retEnviNFe/NFe:protNFe[1]/NFe:infProt/NFe:digVal");
        }
        // This search runs on the whole document, not only on root.OuterXml, and binds the NFe
        // prefix to the XML-DSig namespace.
        System.Xml.XmlNode signatureDigest = nas(ctrl.m_xmlDoc, "NFe", "http://www.w3.org/2000/09/xmldsig#", "/descendant::NFe:Signature/NFe:SignedInfo/NFe:Reference/NFe:DigestValue");
        if (signatureDigest != null) {
            sDigestValue1 = signatureDigest.InnerText;
        }
        if (protDigest != null) {
            sDigestValue2 = protDigest.InnerText;
        }
        return string.Compare(sDigestValue1, sDigestValue2) == 0;
    }
    /// <summary>
    /// Looks up two endpoint addresses from the connection object at offset 4116, using kbn
    /// requests with codes 151 and 152. Both lookups share the numeric state, environment, version
    /// and model. Either lookup returning null throws an exception that lists those four values.
    /// </summary>
    internal static unsafe void GetQRCodeUrls(CEmissaoNFeServicoReplicado* self, string cUF, string mod, string tpAmb, ushort iVersao, ref string sURLConsultaQRCode, ref string sURLConsultaChaveAcesso) {
        char[] trimChars;
        object[] argsChave, argsQRCode;
        sbyte ambiente;
        ushort modelo;
        // System.Convert throws on text that is not numeric. tpAmb must also fit a signed byte,
        // -128 to 127.
        ushort uf = System.Convert.ToUInt16(cUF);
        modelo = System.Convert.ToUInt16(mod);
        ambiente = System.Convert.ToSByte(tpAmb);
        CNFE_WebService chaveService, qrCodeService;
        tagREG_MESTRE_GETENDERECOWEBSERVICE_NFSNFEPS chaveRequest;
        tagREG_MESTRE_GETENDERECOWEBSERVICE_NFSNFEPS qrCodeRequest = kbn(151, 0u, uf, ambiente, iVersao, 0, modelo);
        qrCodeService = kbm((CConexaoWebServiceNFeBase*)((nint)self + 4116), qrCodeRequest);
        if (qrCodeService == null) {
            argsQRCode = new object[4];
            argsQRCode[0] = uf;
            argsQRCode[1] = ambiente;
            argsQRCode[2] = iVersao;
            argsQRCode[3] = modelo;
            throw new System.Exception(string.Format("URL para consulta QRCode não configurada. SEFAZ: {0}, Ambiente: {1}, Versão: {2}, Modelo: {3}.", argsQRCode));
        }
        chaveRequest = kbn(152, 0u, uf, ambiente, iVersao, 0, modelo);
        chaveService = kbm((CConexaoWebServiceNFeBase*)((nint)self + 4116), chaveRequest);
        if (chaveService == null) {
            argsChave = new object[4];
            argsChave[0] = uf;
            argsChave[1] = ambiente;
            argsChave[2] = iVersao;
            argsChave[3] = modelo;
            throw new System.Exception(string.Format("URL para consulta QRCode não configurada. SEFAZ: {0}, Ambiente: {1}, Versão: {2}, Modelo: {3}.", argsChave));
        }
        // TrimEnd removes any run of trailing '?', space, backslash or slash. For example, "abc/?"
        // becomes "abc", and "abc / " also becomes "abc". Characters inside the address are left
        // as they are.
        trimChars = new char[4];
        trimChars[0] = '?';
        trimChars[1] = ' ';
        trimChars[2] = '\\';
        trimChars[3] = '/';
        sURLConsultaQRCode = qrCodeService.m_Endereco.TrimEnd(trimChars);
        sURLConsultaChaveAcesso = chaveService.m_Endereco.TrimEnd(trimChars);
    }
    /// <summary>
    /// Walks the node's subtree depth-first: each child node first, then each attribute. Every text
    /// node is checked in a fixed order: an empty value, then a leading space, then a trailing
    /// space, then the character scan, then the curly double quote and the curly single quote. The
    /// first rule that fails throws, with the parent element's name and the value in the message. A
    /// null node does nothing.
    /// </summary>
    internal static unsafe void ValidateXmlText(CEmissaoNFeServicoReplicado* self, System.Xml.XmlNode node) {
        if (node != null) {
            System.Xml.XmlNode child;
            int index;
            System.Collections.IEnumerator attrEnum;
            System.Collections.IEnumerator childEnum = node.ChildNodes.GetEnumerator();
            System.IDisposable attrDisposable, childDisposable;
            string text;
            System.Xml.XmlAttribute attribute;
            try {
                while (childEnum.MoveNext()) {
                    child = (System.Xml.XmlNode)childEnum.Current;
                    if (child == null) {
                        continue;
                    }
                    if (child.NodeType == System.Xml.XmlNodeType.Text) {
                        // The empty check runs first, so the index reads of the first and last
                        // characters below always have at least one character to read.
                        if (child.Value.Length == 0) {
                            throw new System.Exception(string.Format("O elemento deve ser preenchido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                        }
                        if (child.Value[0] == ' ') {
                            throw new System.Exception(string.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                        }
                        if (child.Value[child.Value.Length - 1] == ' ') {
                            throw new System.Exception(string.Format("Não incluir 'espaços' no início ou no final de campos numéricos e alfanuméricos:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                        }
                        char ch;
                        string invalidChars = "";
                        text = child.Value;
                        index = 0;
                        while (index < text.Length) {
                            ch = text[index];
                            if (invalidChars.IndexOf(ch) != -1) {
                                throw new System.Exception(string.Format("A NF-e contém caracteres especiais:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                            }
                            index = index + 1;
                        }
                        if (child.Value.Contains("“")) {
                            throw new System.Exception(string.Format("“ (aspas) não permitido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                        }
                        if (child.Value.Contains("‘")) {
                            throw new System.Exception(string.Format("‘ (sinal de apóstrofo) não permitido:\r\n<{0}>{1}</{0}>", child.ParentNode.Name, child.Value));
                        }
                    }
                    // Recursion runs for every child, text or not, so nested elements are checked
                    // at any depth. Very deep documents use one stack frame per level.
                    ValidateXmlText(self, child);
                }
            } finally {
                // ChildNodes enumerators are not guaranteed to be IDisposable, so disposal happens
                // only when the cast succeeds. The finally block also runs when a check above
                // throws.
                childDisposable = childEnum as System.IDisposable;
                if (childDisposable != null) {
                    childDisposable.Dispose();
                }
            }
            // Each attribute's value is held as child text nodes, so the recursive call applies
            // the same text rules to attribute values. Attributes have no attributes of their own,
            // so the recursion stops there.
            if (node.Attributes != null) {
                attrEnum = node.Attributes.GetEnumerator();
                try {
                    while (attrEnum.MoveNext()) {
                        attribute = (System.Xml.XmlAttribute)attrEnum.Current;
                        ValidateXmlText(self, attribute);
                    }
                } finally {
                    attrDisposable = attrEnum as System.IDisposable;
                    if (attrDisposable != null) {
                        attrDisposable.Dispose();
                    }
                }
            }
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFileLocked(CEmissaoNFeServicoReplicado* self, string Arquivo) {
        bool locked = false;
        try {
            new System.IO.FileStream(Arquivo, System.IO.FileMode.OpenOrCreate).Close();
        } catch (System.IO.IOException) {
            locked = true;
        } catch (System.Exception) {
            locked = true;
        }
        return locked;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsFileLockedWithRetry(CEmissaoNFeServicoReplicado* self, string Arquivo) {
        bool locked = true;
        int attempt = 0;
        while (attempt < 10) {
            locked = IsFileLocked(self, Arquivo);
            if (locked) {
                System.Threading.Thread.Sleep(50);
            }
            attempt = attempt + 1;
            if (!locked) {
                break;
            }
        }
        return locked;
    }
    /// <summary>
    /// Picks the layout version by model. Model 65 reads oud(dadosFilial); every other model, 55
    /// included, reads ovb(dadosFilial). A result of exactly 3 yields 310, and any other result
    /// yields 400. For example, iMod 55 with ovb returning 2 gives 400.
    /// </summary>
    internal static unsafe ushort GetLayoutVersion(CEmissaoNFeServicoReplicado* self, ushort iMod, CCEDadosFilial* dadosFilial) {
        ushort version;
        if (iMod == 65) {
            int nfceVersion;
            if (oud(dadosFilial) != 3) {
                nfceVersion = 400;
            } else {
                nfceVersion = 310;
            }
            version = (ushort)nfceVersion;
        } else {
            int nfeVersion;
            if (ovb(dadosFilial) != 3) {
                nfeVersion = 400;
            } else {
                nfeVersion = 310;
            }
            version = (ushort)nfeVersion;
        }
        return version;
    }
    /// <summary>
    /// Picks the branch's contingency data from the master data at offset 3120, indexed by
    /// ctrl.m_iIndiceFilial. Model text "65" takes ouc. "55", any other model and a missing mod
    /// node all take oub through the final return.
    /// </summary>
    internal static unsafe CCEDadosMestreNFeFilialContingencia* GetContingencyData(CEmissaoNFeServicoReplicado* self, CWKRadarXMLData ctrl) {
        if (ctrl != null) {
            System.Xml.XmlNode modNode = nas(ctrl.m_xmlDoc, "NFe", kbp(), "/descendant::NFe:infNFe/NFe:ide/NFe:mod");
            if (modNode != null) {
                if (modNode.InnerText == "65") {
                    return ouc(owy((CCEDadosMestreNFe*)((nint)self + 3120), ctrl.m_iIndiceFilial));
                }
                if (modNode.InnerText == "55") {
                    return oub(owy((CCEDadosMestreNFe*)((nint)self + 3120), ctrl.m_iIndiceFilial));
                }
            }
        }
        // This fallback still reads ctrl.m_iIndiceFilial, so it also runs when ctrl is null.
        return oub(owy((CCEDadosMestreNFe*)((nint)self + 3120), ctrl.m_iIndiceFilial));
    }
    internal static unsafe void DestroyVector(std.vx* self) {
        TidyVector(self);
    }
    /// <summary>
    /// Copies the first 4-byte word of the list into result and returns result. The returned
    /// iterator refers to the same position.
    /// </summary>
    internal static unsafe std.vp* CopyListIterator(std.vy* self, std.vp* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe void DeallocateNode(std.wc* self) {
        // Hands the node's stored address to hvz as 1 element of 40 bytes.
        hvz(*(int*)self, 1u, 40u);
    }
    /// <summary>
    /// Frees the vector's storage and clears all three words. The word at offset 0 is the start,
    /// and the word at offset 8 is the end of the allocated capacity. The byte span is shifted
    /// right by 2 to count 4-byte elements: a start of 0x1000 and an end of 0x1010 give 4 elements.
    /// Nothing happens when the start is zero.
    /// </summary>
    internal static unsafe void TidyVector(std.vx* self) {
        uint first = (uint)(*(int*)self);
        if (first != 0u) {
            hvz(first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }
    /// <summary>
    /// Copies the vector's start word into result, giving an iterator at the first element.
    /// </summary>
    internal static unsafe std.wg* CopyVectorIterator(std.vx* self, std.wg* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    /// <summary>
    /// Computes a 32-bit FNV-1a hash over the key's bytes. The length comes from offset 16. When
    /// the capacity at offset 20 is 16 or more, the bytes live behind the pointer at offset 0;
    /// otherwise they sit inline in the key. An empty key returns the offset basis unchanged.
    /// </summary>
    internal static unsafe uint HashString(std.vr* self, std.dz* _Keyval) {
        uint i, hash;
        sbyte* data;
        uint length = (uint)(*(int*)((nint)_Keyval + 16));
        if (16u <= (uint)(*(int*)((nint)_Keyval + 20))) {
            data = (sbyte*)(*(int*)_Keyval);
        } else {
            data = (sbyte*)_Keyval;
        }
        hash = 2166136261u;
        i = 0u;
        if (0u < length) {
            do {
                // Each byte is XORed in before multiplying by the FNV prime. The multiplication
                // wraps modulo 2^32, which the unchecked uint arithmetic provides.
                hash = (*(byte*)((int)i + (nint)data) ^ hash) * 16777619u;
                i = i + 1u;
            } while (i < length);
        }
        return hash;
    }
    /// <summary>
    /// Writes at most 99 characters of sIn, as ANSI text, into cOut and returns cOut as a byte
    /// pointer. The first byte is zeroed first, so null input leaves an empty string. A
    /// 150-character input keeps its first 99 characters.
    /// </summary>
    internal static unsafe sbyte* CopyStringToBuffer(string sIn, a.jq* cOut) {
        *(sbyte*)cOut = 0;
        if (sIn != null) {
            sbyte* ansi;
            uint length;
            if ((uint)sIn.Length < 99u) {
                length = (uint)sIn.Length;
            } else {
                length = 99u;
            }
            nint handle;
            // The substring is converted to unmanaged ANSI memory and copied through mvf, then the
            // memory is freed with FreeHGlobal. The copy must finish before the free, because ansi
            // is invalid afterwards.
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sIn.Substring(0, (int)length));
            ansi = (sbyte*)ptr.ToPointer();
            mvf(cOut, ansi);
            handle = new System.IntPtr((void*)ansi);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(handle);
        }
        return (sbyte*)cOut;
    }
    /// <summary>
    /// Bit 0 of the archive word at offset 24 picks the direction. When it is clear, the element
    /// count at array+8 is written. When it is set, a count is read and passed to mut with -1.
    /// Either way, the element block at array+4 is then moved with the count held at array+8.
    /// </summary>
    internal static unsafe void SerializeRetEventoArray(wk* array, CArchive* archive) {
        if ((*(int*)((nint)archive + 24) & 1) == 0) {
            nkr(archive, (uint)(*(int*)((nint)array + 8)));
        } else {
            uint count = nkq(archive);
            mut(array, (int)count, -1);
        }
        SerializeRetEventoElements(archive, (tagREG_EVENTONF_RETEVENTO_NFSNFEPS*)(*(int*)((nint)array + 4)), *(int*)((nint)array + 8));
    }
    /// <summary>
    /// Moves nCount records of 2440 bytes each in one direction, chosen by the same archive bit. A
    /// non-zero count with a null pointer raises an invalid-argument exception. A zero count moves
    /// nothing.
    /// </summary>
    internal static unsafe void SerializeRetEventoElements(CArchive* ar, tagREG_EVENTONF_RETEVENTO_NFSNFEPS* pElements, int nCount) {
        if (nCount != 0 && pElements == null) {
            AfxThrowInvalidArgException();
        }
        uint loadRemaining, storeRemaining;
        tagREG_EVENTONF_RETEVENTO_NFSNFEPS* loadPtr, storePtr;
        uint expected, loadBytes, loadCount;
        if ((*(int*)((nint)ar + 24) & 1) == 0) {
            storeRemaining = (uint)nCount;
            storePtr = pElements;
            if ((uint)nCount > 0u) {
                do {
                    int storeChunk;
                    // Chunks are capped at 880116 records, because 880116 * 2440 = 2,147,483,040
                    // bytes fits below the 32-bit signed limit of 2,147,483,647. For example,
                    // 1,000,000 records move as 880116 and then 119,884.
                    if (storeRemaining >= 880116u) {
                        storeChunk = 880116;
                    } else {
                        storeChunk = (int)storeRemaining;
                    }
                    uint storeBytes;
                    uint storeCount = (uint)storeChunk;
                    storeBytes = storeCount * 2440u;
                    nkp(ar, (void*)storePtr, storeBytes);
                    storeRemaining = storeRemaining - storeCount;
                    storePtr = (tagREG_EVENTONF_RETEVENTO_NFSNFEPS*)((int)storeBytes + (nint)storePtr);
                } while (storeRemaining > 0u);
            }
        } else {
            loadRemaining = (uint)nCount;
            loadPtr = pElements;
            if ((uint)nCount > 0u) {
                do {
                    int loadChunk;
                    if (loadRemaining >= 880116u) {
                        loadChunk = 880116;
                    } else {
                        loadChunk = (int)loadRemaining;
                    }
                    loadCount = (uint)loadChunk;
                    loadBytes = loadCount * 2440u;
                    expected = loadBytes;
                    // A short read on load raises an archive exception, and the rest of the buffer
                    // is left as it was.
                    if (nko(ar, (void*)loadPtr, expected) != expected) {
                        AfxThrowArchiveException(3, 0);
                        return;
                    }
                    loadRemaining = loadRemaining - loadCount;
                    loadPtr = (tagREG_EVENTONF_RETEVENTO_NFSNFEPS*)((int)loadBytes + (nint)loadPtr);
                } while (loadRemaining > 0u);
            }
        }
    }
    /// <summary>
    /// Stores the pointer's 32-bit value as the first word of self and returns self.
    /// </summary>
    internal static unsafe std.wm* AssignControlData(std.wm* self, tagREG_DADOS_CONTROLE* value) {
        *(int*)self = (int)value;
        return self;
    }
    /// <summary>
    /// Passes default-valued tag structs only to select the matching mvq overload, then returns its
    /// result.
    /// </summary>
    internal static unsafe std.vu* UninitializedCopy(std.vu* _First, std.vu* _Last, std.vu* _Dest, std.wf* _Al) {
        std._Any_tag anyTag = default(std._Any_tag);
        std._General_ptr_iterator_tag iteratorTag = default(std._General_ptr_iterator_tag);
        return mvq(_First, _Last, _Dest, _Al, iteratorTag, anyTag);
    }
    /// <summary>
    /// Grows the table when the ratio of the count at offset 8 to the bucket count at offset 28
    /// exceeds the maximum load factor at offset 0. Below 512 buckets the count is multiplied by 8,
    /// and below 536870911 it is doubled. At that size or above it stays the same, yet mub and mvu
    /// still run. For example, 8 buckets with 9 entries and a maximum of 1.0 give 1.125, so the
    /// table goes to 64 buckets.
    /// </summary>
    internal static unsafe void CheckLoadFactor(std.vw* self) {
        uint newSize, bucketCount;
        float maxLoadFactor = *(float*)self;
        bucketCount = (uint)(*(int*)((nint)self + 28));
        if ((double)maxLoadFactor < (double)(float)((double)(float)(double)(uint)(*(int*)((nint)self + 8)) / (double)(float)(double)bucketCount)) {
            newSize = bucketCount;
            if (newSize < 512u) {
                newSize = newSize << 3;
            } else if (newSize < 536870911u) {
                newSize = newSize << 1;
            }
            mub(self, newSize);
            mvu(self);
        }
    }
    /// <summary>
    /// Frees three buffers and clears their paired fields: 3964 pairs with 3340, 3968 with 3344 and
    /// 3960 with 3336. Each address is zeroed after CoTaskMemFree.
    /// </summary>
    internal static unsafe void RELEASE_REG_NFERECEPCAOEVENTO_RET_NFSNFEPS(tagREG_NFERECEPCAOEVENTO_RET_NFSNFEPS* reg) {
        uint third, second;
        uint first = (uint)(*(int*)((nint)reg + 3964));
        if (first != 0u) {
            CoTaskMemFree(first);
            *(int*)((nint)reg + 3964) = 0;
        }
        *(int*)((nint)reg + 3340) = 0;
        second = (uint)(*(int*)((nint)reg + 3968));
        if (second != 0u) {
            CoTaskMemFree(second);
            *(int*)((nint)reg + 3968) = 0;
        }
        *(int*)((nint)reg + 3344) = 0;
        third = (uint)(*(int*)((nint)reg + 3960));
        if (third != 0u) {
            CoTaskMemFree(third);
            *(int*)((nint)reg + 3960) = 0;
        }
        *(int*)((nint)reg + 3336) = 0;
    }
    /// <summary>
    /// Frees the buffers at 5480 and 5484 and clears their paired fields at 5472 and 5476, zeroing
    /// each address after it is released.
    /// </summary>
    internal static unsafe void RELEASE_REG_NFESTATUSSERVICONF_RET_NFSNFEPS(tagREG_NFESTATUSSERVICONF_RET_NFSNFEPS* pReg) {
        uint second;
        uint first = (uint)(*(int*)((nint)pReg + 5480));
        if (first != 0u) {
            CoTaskMemFree(first);
            *(int*)((nint)pReg + 5480) = 0;
        }
        *(int*)((nint)pReg + 5472) = 0;
        second = (uint)(*(int*)((nint)pReg + 5484));
        if (second != 0u) {
            CoTaskMemFree(second);
            *(int*)((nint)pReg + 5484) = 0;
        }
        *(int*)((nint)pReg + 5476) = 0;
    }
    /// <summary>
    /// Frees the buffers at 7576 and 7580 and clears their paired fields at 7568 and 7572, zeroing
    /// each address after it is released.
    /// </summary>
    internal static unsafe void RELEASE_REG_NFERECEPCAOLOTE_RET_NFSNFEPS(tagREG_NFERECEPCAOLOTE_RET_NFSNFEPS* reg) {
        uint second;
        uint first = (uint)(*(int*)((nint)reg + 7576));
        if (first != 0u) {
            CoTaskMemFree(first);
            *(int*)((nint)reg + 7576) = 0;
        }
        *(int*)((nint)reg + 7568) = 0;
        second = (uint)(*(int*)((nint)reg + 7580));
        if (second != 0u) {
            CoTaskMemFree(second);
            *(int*)((nint)reg + 7580) = 0;
        }
        *(int*)((nint)reg + 7572) = 0;
    }
    /// <summary>
    /// Reads the value through ova, subtracts the given seconds and writes the result back through
    /// ouz. For example, 100 minus 30 stores 70. A negative argument moves the value forward.
    /// </summary>
    internal static unsafe void SubtractSeconds(REG_WKDMAHMSUTC* self, long iSegundosParam) {
        ouz(self, ova(self) - iSegundosParam);
    }
    internal static unsafe int ImpressaoBaseRun(CImpressaoNFeServico* self) {
        return mkv((CNFeWKBase*)self);
    }
    /// <summary>
    /// Always writes 5000 to the out parameter and returns 0.
    /// </summary>
    internal static unsafe int GetImpressaoInterval(CImpressaoNFeServico* self, int* iIntervalo) {
        *iIntervalo = 5000;
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpressaoFirstOption(CImpressaoNFeServico* self) {
        return false;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ImpressaoSecondOption(CImpressaoNFeServico* self) {
        return false;
    }
    /// <summary>
    /// The printing service reports type 14.
    /// </summary>
    internal static unsafe uint GetImpressaoServiceType(CImpressaoNFeServico* self) {
        return 14u;
    }
    internal static unsafe void ReleaseApp(CNFLNFeApp* self) {
        oxk((CWinApp*)self);
    }
    /// <summary>
    /// Runs oxj on the CWinApp base, then stores the process-wide ServicePointManager settings and
    /// the default web proxy, as they stand at this point, in CVariaveisPublicasOriginais. Returns
    /// 1.
    /// </summary>
    internal static unsafe int InitApp(CNFLNFeApp* self) {
        oxj((CWinApp*)self);
        NFSNFE.CVariaveisPublicasOriginais.RemoteCertificateValidationCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;
        NFSNFE.CVariaveisPublicasOriginais.Expect100Continue = System.Net.ServicePointManager.Expect100Continue;
        NFSNFE.CVariaveisPublicasOriginais.MaxServicePointIdleTime = System.Net.ServicePointManager.MaxServicePointIdleTime;
        NFSNFE.CVariaveisPublicasOriginais.MaxServicePoints = System.Net.ServicePointManager.MaxServicePoints;
        NFSNFE.CVariaveisPublicasOriginais.DefaultWebProxy = System.Net.WebRequest.DefaultWebProxy;
        return 1;
    }
    internal static unsafe uint GetAppInterval(CWinApp* self) {
        return 5000u;
    }
    internal static unsafe void* GetAppHandle(CWinApp* self) {
        return null;
    }
    internal static unsafe uint GetAppDefaultValue(CWinApp* self) {
        return 0u;
    }
    /// <summary>
    /// Each GetAppFlag method masks one bit of the word at offset 172 and returns the bit's own
    /// value, not 1 or 0. With a word of 44, which is 32 + 8 + 4, this method returns 32, Flag8
    /// returns 8, Flag4 returns 4, and the others return 0.
    /// </summary>
    internal static unsafe int GetAppFlag32(CWinApp* self) {
        return *(int*)((nint)self + 172) & 32;
    }
    internal static unsafe int GetAppFlag16(CWinApp* self) {
        return *(int*)((nint)self + 172) & 16;
    }
    internal static unsafe int GetAppFlag8(CWinApp* self) {
        return *(int*)((nint)self + 172) & 8;
    }
    internal static unsafe int GetAppFlag4(CWinApp* self) {
        return *(int*)((nint)self + 172) & 4;
    }
    internal static unsafe int GetAppFlag2(CWinApp* self) {
        return *(int*)((nint)self + 172) & 2;
    }
    internal static unsafe int GetAppFlag1(CWinApp* self) {
        return *(int*)((nint)self + 172) & 1;
    }
    internal static unsafe void DestroyProfilerEmpresa(CWKProfilerEmpresa* self) {
        // Calls nfr on the member at offset 300.
        nfr((ATL.v*)((nint)self + 300));
    }
    internal static unsafe void DestroyPortalArmazenamento(CWKPortalArmazenamento* self) {
        mkt((CNFeWKBase*)self);
    }
    /// <summary>
    /// Allocates 6484 bytes and runs the constructor mxq on them. A null allocation returns null
    /// without running the constructor. If the constructor throws, constructed stays false, so the
    /// finally block releases the memory through ___CxxCallUnwindDelDtor with hvy before the
    /// exception continues. The other factories below use the same pattern.
    /// </summary>
    internal static unsafe CAutoRun* ALVIRO_MONITORRVINFE_WKDISTRIBUICAO_new() {
        CDistribuicaoNFeServico* memory = (CDistribuicaoNFeServico*)@new(6484u);
        bool constructed = false;
        CDistribuicaoNFeServico* service;
        try {
            if (memory != null) {
                service = mxq(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe void DestroyDistribuicaoNFeServico(CDistribuicaoNFeServico* self) {
        mkt((CNFeWKBase*)self);
    }
    internal static unsafe CAutoRun* ALVIRO_MONITORRVINFE_WKIMPRESSAO_new() {
        // Same allocation pattern with 6484 bytes and the constructor mxt.
        CImpressaoNFeServico* memory = (CImpressaoNFeServico*)@new(6484u);
        bool constructed = false;
        CImpressaoNFeServico* service;
        try {
            if (memory != null) {
                service = mxt(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe void DestroyImpressaoNFeServico(CImpressaoNFeServico* self) {
        mkt((CNFeWKBase*)self);
    }
    internal static unsafe CAutoRun* ALVIRO_MONITORRVINFE_WKEMISSAO_new() {
        // Same allocation pattern with the larger 11080-byte block and the constructor mob.
        CEmissaoNFeServico* memory = (CEmissaoNFeServico*)@new(11080u);
        bool constructed = false;
        CEmissaoNFeServico* service;
        try {
            if (memory != null) {
                service = mob(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe CAutoRun* ALVIRO_MONITORRVINFE_WKARMAZENAMENTO_new() {
        // Same allocation pattern with 6488 bytes and the constructor mxj.
        CWKPortalArmazenamento* memory = (CWKPortalArmazenamento*)@new(6488u);
        bool constructed = false;
        CWKPortalArmazenamento* service;
        try {
            if (memory != null) {
                service = mxj(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe CAutoRun* ALVIRO_MONITOR_MDFE_IMPRESSAO_new() {
        // Same allocation pattern with 6484 bytes and the constructor mxw.
        CMDFeImpressaoServico* memory = (CMDFeImpressaoServico*)@new(6484u);
        bool constructed = false;
        CMDFeImpressaoServico* service;
        try {
            if (memory != null) {
                service = mxw(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe void DestroyMDFeImpressaoServico(CMDFeImpressaoServico* self) {
        mkt((CNFeWKBase*)self);
    }
    internal static unsafe CAutoRun* ALVIRO_MONITOR_MDFE_EMISSAO_new() {
        // Same allocation pattern with 6512 bytes and the constructor mxm.
        CMDFeEmissaoServico* memory = (CMDFeEmissaoServico*)@new(6512u);
        bool constructed = false;
        CMDFeEmissaoServico* service;
        try {
            if (memory != null) {
                service = mxm(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
    internal static unsafe CAutoRun* ALVIRO_MONITOR_EFDREINF_TRANSMISSAO_new() {
        // Same allocation pattern with 1948 bytes and the constructor kok.
        CWKEFDReinfServicoTransmissao* memory = (CWKEFDReinfServicoTransmissao*)@new(1948u);
        bool constructed = false;
        CWKEFDReinfServicoTransmissao* service;
        try {
            if (memory != null) {
                service = kok(memory);
            } else {
                service = null;
            }
            constructed = true;
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&hvy), (void*)memory);
            }
        }
        return (CAutoRun*)service;
    }
}
