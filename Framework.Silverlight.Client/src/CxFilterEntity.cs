using System;
using System.Collections.Generic;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client {
  /// <summary>
  /// Each filterable attribute goes into exactly one of the two lists, kept in the order of
  /// FilterableIds. HasDefaultValues is fixed here. The lists are handed out live, so callers'
  /// changes show up in this entity.
  /// </summary>
  public class CxFilterEntity {
    private bool m_hasDefaultValues;
    private readonly List<CxFilterItem> m_generalItems = new List<CxFilterItem>();
    private readonly List<CxFilterItem> m_advancedItems = new List<CxFilterItem>();

    public CxFilterEntity(CxClientEntityMetadata metadata) {
      if (metadata == null) throw new ArgumentNullException("metadata");
      // Starts false so that a filter with default values is still due. This class never sets it
      // to true.
      WasApplied = false;
      foreach (string id in metadata.FilterableIds) {
        CxClientAttributeMetadata atrMetadata = metadata.Attributes[id];
        CxFilterItem item = new CxFilterItem(atrMetadata);

        if (atrMetadata.FilterAdvanced) {
          m_advancedItems.Add(item);
        } else {
          m_generalItems.Add(item);
        }
        //Pokud je alespoň na jednom atributu nastavena výchozí hodnota
        //nastav jako true.
        if (!string.IsNullOrEmpty(atrMetadata.FilterDefault1) || !string.IsNullOrEmpty(atrMetadata.FilterDefault2)) {
          m_hasDefaultValues = true;
        }
      }
    }

    /// <summary>
    /// Položky filtruvacího panelu "obecne"
    /// </summary>
    public List<CxFilterItem> GeneralItems {
      get { return m_generalItems; }
    }

    /// <summary>
    /// Položky filtruvacího panelu "pokročilé"
    /// </summary>
    public List<CxFilterItem> AdvancedItems {
      get { return m_advancedItems; }
    }

    /// <summary>
    /// Byl aplikován filtr s defaultními hodnotami
    /// Pokud je false -> je potřeba filtr aplikovat s defaultními hodnotami
    /// </summary>
    public bool WasApplied { get; set; }

    /// <summary>
    /// Existují default hodnoty na atributech
    /// </summary>
    public bool HasDefaultValues {
      get { return m_hasDefaultValues; }
    }

  }

}
