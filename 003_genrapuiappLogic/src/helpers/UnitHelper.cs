using System;
using ocean.common;
using processing.core;
using genrap.column;
using genrap.lang;
using genrap.dataconv;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using ocean.xml;
using ocean.xpath;
using genrap.reportschema;
using genrap.renderschema;
using genrap.table;
using genrap.reportline;
using ocean.wc.scan;
using genrap.page;
using genrap.graphic;
using ocean.wc.core;
using genrap.nativeSemantics;
using genrap.feature;
using genrap.flowchartRedesign;
using genrap.flowchartRedesign.graphic;
using genrap.comp;
using ocean.wc.model;
using genrap.featureFactory;

using genrap.pdfClient;
using ocean.pdf;
using ocean.pdf.content;
using ocean.pdf.content.graphic;
using genrap.ui.appLogic.helpers;
using ocean.ui.testRecording;
using ocean.ui;
using ocean.util;
using genrap.ui.distribution;
using genrap.ui.distribution.support;
using ocean.common.err;
using genrap.ui.framework.support.reg;
using genrap.ui.framework.recording;
using genrap.ui.framework.nativeOverride;
using genrap.Properties;
using genrap.Resources;
using genrap.appLogic;
using genrap.appLogic.support;
using genrap.core;
using java.lang;
using genrap.ui.framework.types;
using genrap.reportoptions;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Object = System.Object;
using String = System.String;
using Single = System.Single;

namespace genrap.ui.appLogic.helpers
{
	/// <summary>
	/// Shared zero offsets for vertical and horizontal virtual units, plus a one-row unit.
	/// </summary>
	public class UnitHelper
    {
        public readonly static VVirtualGraphicUnit V_ZERO;
        public readonly static HVirtualGraphicUnit H_ZERO;
        public readonly static RowGraphicUnit ROW_1;
	}
}
