/*
 * Holds startup configuration parsed from JSON: top-level lists and ids, plus two nested
 * BootstrapInfo overrides, formal and review. CreateFromJson parses the text, then SetVersion
 * compares the config's version with the running version to decide review mode. Each getter
 * returns review's value in review mode if that value is non-empty, then formal's non-empty value,
 * then the top-level field. Getters read isReviewVersion, so they give non-review results until
 * SetVersion has run.
 */
using System;
using UnityEngine;

/// <summary>
/// 启动后拉取的配置
/// 逻辑类, 对于一些配置有定制化的逻辑
/// 关于Json实现, 其他项目有用JSON.NET
/// </summary>
/// 
[Serializable]
public class Bootstrap {
  /// <summary>
  /// Used when not in review mode; getters check formal for null but read its array lengths
  /// directly.
  /// </summary>
  [SerializeField]
  public BootstrapInfo formal;
  [SerializeField]
  public BootstrapInfo review;
  /// <summary>
  /// Boot version compared with the running version; if it is empty, review mode stays off.
  /// </summary>
  [SerializeField]
  public string version;
  [SerializeField]
  public string[] server_list;
  [SerializeField]
  public string[] patch_url;
  [SerializeField]
  public string[] dlc_url;
  [SerializeField]
  public string[] anno_url;
  [SerializeField]
  public string[] campaign_anno_url;
  [SerializeField]
  public string[] anno_tag;
  [SerializeField]
  public string product_id;
  [SerializeField]
  public string product_env;

  /// <summary>
  /// Stored by SetVersion; only read there.
  /// </summary>
  private string curVersion;
  private bool isReviewVersion;
  public static Bootstrap CreateFromJson(string json, string version)
  {
      // JsonUtility fills the public serialized fields by matching names.
      Bootstrap boot_info = JsonUtility.FromJson<Bootstrap>(json);
      boot_info.SetVersion(version);
      return boot_info;
  }

  /// 服务器列表
  public string[] ServerLists
  {
    get {
      // isReviewVersion is only set true when review is non-null, so reading review here relies on
      // SetVersion. For example, review.server_list empty and formal.server_list with two entries
      // returns formal's two.
      if (isReviewVersion && review.server_list.Length > 0) {
        return review.server_list;
      }
      if (formal != null && formal.server_list.Length > 0) {
        return formal.server_list;
      }
      return server_list;
    }
  }

  /// 补丁列表
  public string[] PatchUrls
  {
    get
    {
      if (isReviewVersion && review.patch_url.Length > 0) {
        return review.patch_url;
      }
      if (formal != null && formal.patch_url.Length > 0) {
        return formal.patch_url;
      }
      return patch_url;
    }
  }

  /// 剧情补丁
  public string[] DlcUrls
  {
    get
    {
      if (isReviewVersion && review.dlc_url.Length > 0) {
        return review.dlc_url;
      }
      if (formal != null && formal.dlc_url.Length > 0) {
        return formal.dlc_url;
      }
      return dlc_url;
    }
  }

  /// 公告
  public string[] AnnoUrls
  {
    get
    {
      if (isReviewVersion && review.anno_url.Length > 0) {
        return review.anno_url;
      }
      if (formal != null && formal.anno_url.Length > 0) {
        return formal.anno_url;
      }
      return anno_url;
    }
  }

  /// 活动公告
  public string[] CampaignAnnoUrls
  {
    get
    {
      if (isReviewVersion && review.campaign_anno_url.Length > 0) {
        return review.campaign_anno_url;
      }
      if (formal != null && formal.campaign_anno_url.Length > 0) {
        return formal.campaign_anno_url;
      }
      return campaign_anno_url;
    }
  }

  public string[] AnnoTag
  {
    get {
      if (isReviewVersion && review.anno_tag.Length > 0) {
        return review.anno_tag;
      }
      if (formal != null && formal.anno_tag.Length > 0) {
        return formal.anno_tag;
      }
      return anno_tag;
    }
  }
  public string ProductId
  {
    get
    {
      if (isReviewVersion && !string.IsNullOrEmpty(review.product_id)) {
        return review.product_id;
      }
      if (formal != null && !string.IsNullOrEmpty(formal.product_id)) {
        return formal.product_id;
      }
      return product_id;
    }
  }
  public string ProductEnv
  {
    get
    {
      if (isReviewVersion && !string.IsNullOrEmpty(review.product_env)) {
        return review.product_env;
      }
      if (formal != null && !string.IsNullOrEmpty(formal.product_env)) {
        return formal.product_env;
      }
      return product_env;
    }
  }
  public string BootVersion
  {
      get
      {
          return version;
      }
  }

  public bool IsReview {
      get {
          return isReviewVersion;
      }
  }

  /// <summary>
  /// Reads dlc_close from review or formal only, with no top-level fallback.
  /// </summary>
  public bool isActiveDlc
  {
    get
    {
        if (isReviewVersion) {
        return !review.dlc_close;
        }
        return !formal.dlc_close;
    }
  }
  

  // 用于判断是否是下次审核之前的版本
  public void SetVersion(string version_)
  {
      Debug.Log("Setting Version To Bootstrap:" + version_);
      this.curVersion = version_;
      // The flag keeps its default false unless both a boot version and a review block exist.
      if (!string.IsNullOrEmpty(version) && review != null)
      {
          // System.Version throws FormatException on non-numeric text. Boot "1.2.0" with running
          // "1.2.1" gives review mode, and equal versions do not. "1.2" counts as lower than
          // "1.2.0" because a missing build compares below zero.
          Version boot_version = new Version(this.version);
          Version cur_version = new Version(this.curVersion);
          this.isReviewVersion = boot_version < cur_version;
      }
  }

   /// <summary>
   /// Mirrors the top-level fields and adds dlc_close.
   /// </summary>
   [Serializable]
  public class BootstrapInfo
  {
    [SerializeField]
    public string[] server_list;
    [SerializeField]
    public string[] patch_url;
    [SerializeField]
    public string[] dlc_url;
    [SerializeField]
    public string[] anno_url;
    [SerializeField]
    public string[] campaign_anno_url;
    [SerializeField]
    public string[] anno_tag;
    [SerializeField]
    public string product_id;
    [SerializeField]
    public string product_env;

    [SerializeField]
    public bool dlc_close;

  }
}
